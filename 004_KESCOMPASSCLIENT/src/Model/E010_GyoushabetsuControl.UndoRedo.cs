/*
 * Builds the ordered cell lists that right and down movement wraps through, keeps undo and redo
 * snapshots of this view, and saves and reapplies the grid's selected ranges. Movement uses the
 * amount columns of the summary rows when the current node has children, and otherwise the unit
 * price columns of the detail rows. It passes that list with the move direction to
 * setCellPosition. Undo and Redo each pop a snapshot of the current node, grand totals and update
 * flag and hand it to restoreData. restoreData rebuilds the summary or detail view and reselects
 * the first range that was selected before.
 */
#region 名前空間
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        #region 計単の移動処理
        /// <summary>
        /// 右、下移動　単価、集計の上限下限処理
        /// </summary>
        /// <param name="moveKbn">移動区分</param>
        private void moveTanka(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            KSpreadGrid kSpread = this.Spread;
            IEnumerable<DObjPosition> WrapState = null;
            
                //集計なら
                if (this.CurrentNode.Children != null)
                {
                    //先頭から末尾の移動　下か右移動
                    WrapState = getShukeiKingakuPositionList();
                }
                else//明細
                {
                    // Positions run row by row, then by column index within a row, over every
                    // column whose name starts with this prefix. For 2 detail rows and matching
                    // columns 4 and 6 the list is (0,4),(0,6),(1,4),(1,6).
                    string colTanka = "KAMOKUBETSU__MEISAI_TN__";

                    //先頭から単価の移動　下か右を移動
                    WrapState = (from n in MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                                 from col in kSpread.Columns
                                 where col.Name.StartsWith(colTanka)
                                 orderby n.Key, col.Index
                                 select new DObjPosition
                                 {
                                     // RowNo is the row's position in MeisaiView, taken from the
                                     // index that Select attaches to each item.
                                     RowNo = n.Key,
                                     ColumnNo = col.Index
                                 }).ToList();
                }

                //セルの選択
                setCellPosition(kSpread, moveKbn, WrapState);

           
        }

        /// <summary>
        /// 右、下移動　読み取りのみのセルに対する上限下限処理
        /// </summary>
        /// <param name="moveKbn">移動区分</param>
        private void moveNonInputTanka(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            KSpreadGrid kSpread = this.Spread;
            IEnumerable<DObjPosition> WrapState = null;

            // Same summary test as moveTanka: a node with children wraps over the summary amount
            // cells.
            if (this.CurrentNode.Children != null)
            {
                //集計
                WrapState = getShukeiKingakuPositionList();
            }
            else
            {
                if (Win.ActivePanel.ViewModel.MoveAllTankaCell == true)
                {

                }
            }
            setCellPosition(kSpread, moveKbn, WrapState);
        }
        #endregion

        /// <summary>
        /// 集計数量の移動位置の取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<DObjPosition> getShukeiKingakuPositionList()
        {
            //集計数量の移動位置の取得
            KSpreadGrid kSpread = this.Spread;
            string colKingaku = "KAMOKUBETSU__MEISAI_KG__";

            // Same row-major ordering as the detail list but over ShukeiView and the amount
            // columns. For 3 summary rows and one matching column at index 5 the list is
            // (0,5),(1,5),(2,5).
            var WrapState = (from n in ShukeiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                             from col in kSpread.Columns
                             where col.Name.StartsWith(colKingaku)
                             orderby n.Key, col.Index
                             select new DObjPosition
                             {
                                 RowNo = n.Key,
                                 ColumnNo = col.Index
                             }).ToList();

            return WrapState;
        }

        #region 元に戻す・変更災現UndoRedo処理
        /// <summary>
        /// 行者別のUndo/Redo用データ（ノードはツリー上の同じノードを指し、総合計は写しを持ちます）
        /// </summary>
        private class DObjGyoushabetsuUndoRedo
        {
            /// <summary>
            /// Holds a reference to the tree node itself, so restoring reselects that same node
            /// object.
            /// </summary>
            public VmTree<UdtGyoushabetsuMeisaiTreeRet> CurrentNode { get; set; }
            public Dictionary<int?, decimal?> Sogokei { get; set; }
            public bool IsUpdate { get; set; }
            public DObjGyoushabetsuUndoRedo() { }
            /// <summary>
            /// Copy constructor: the node reference is shared, while the totals dictionary is
            /// duplicated so later edits to the source totals do not reach the copy. A null
            /// dictionary stays null.
            /// </summary>
            public DObjGyoushabetsuUndoRedo(DObjGyoushabetsuUndoRedo source)
            {
                this.CurrentNode = source.CurrentNode;
                this.Sogokei = source.Sogokei == null ? null : new Dictionary<int?, decimal?>(source.Sogokei);
                this.IsUpdate = source.IsUpdate;
            }
        }

        /// <summary>
        /// The totals dictionary is stored by reference here; only the copy constructor duplicates
        /// it.
        /// </summary>
        private DObjGyoushabetsuUndoRedo createUndoRedoData()
        {
            // A snapshot records the selected node, the grand totals and the update flag, which
            // restoreData reads back.
            return new DObjGyoushabetsuUndoRedo { CurrentNode = this.CurrentNode, Sogokei = sogokei, IsUpdate = this.IsUpdateFlg };
        }
        //Undo用に保存
        public void PushUndo(bool isRedoClear)
        {
            var data = createUndoRedoData();
            // isRedoClear is forwarded unchanged to the shared undo/redo store.
            gyoushabetsuUndoRedo.UndoPush<DObjGyoushabetsuUndoRedo>(data, isRedoClear);
        }

        public void Undo()
        {
            KSpreadGrid s = this.Spread;
            //入力中の場合確定桂入力を抜ける
            s.EditCommands.CommitCellEdit.Execute(null);
            // Both cell and row edits are committed, so a value still being typed is finished
            // before the snapshot replaces the view.
            s.EditCommands.CommitRowEdit.Execute(null);

            //１操作前を復元
            var objData = gyoushabetsuUndoRedo.UndoPop<DObjGyoushabetsuUndoRedo>();
            // restoreData reads objData's members without a null check, so a snapshot must be
            // available when Undo runs.
            restoreData(objData);
        }

        public void Redo()
        {
            KSpreadGrid s = this.Spread;
            //入力中の場合確定桂入力を抜ける
            s.EditCommands.CancelCellEdit.CanExecute(null);
            s.EditCommands.CancelRowEdit.CanExecute(null);

            //１操作後をやり直す
            var objData = gyoushabetsuUndoRedo.RedoPop<DObjGyoushabetsuUndoRedo>();
            // Same restore path as Undo, fed from the redo side of the store.
            restoreData(objData);
        }

        //！！！UndoRedo共通処理
        private void restoreData(DObjGyoushabetsuUndoRedo objData)
        {
            KTreeView tree = this.Tree;
            KSpreadGrid spread = this.Spread;

            //フォーカスが工種ツリーにあるか
            bool forcusTree = tree.IsKeyboardFocusWithin;
            //フォーカスが内訳SPにあるか
            bool forcusSheet = spread.IsKeyboardFocusWithin;

            //戻り先のセルと読み取り専用の状態を取得
            E010_MitsumoriDataControl.SpreadIndex sIndex = new E010_MitsumoriDataControl.SpreadIndex();
            // With no selection the default SpreadIndex is kept and later used as the selection to
            // restore.
            if (spread.SelectedRanges.Count > 0)
            {
                var currentRange = spread.SelectedRanges[0];
                // Only the first range is kept, so the extra ranges of a multi-range selection are
                // not restored.
                sIndex = Panel.DataControl.GetSpreadIndex(spread, currentRange);
            }
            //選択された科目階層を取得
            CurrentNode = objData.CurrentNode;


            //合計復元
            sogokei = objData.Sogokei;


            //表示を初期化
            if (TreeData.First().Equals(this.CurrentNode)) //集計
            {
                //集計表示を生成
                ShukeiView = this.MakeShukeiView();
                // The summary grid is locked and the detail grid below is unlocked, so the
                // restored view's editability follows which node was restored.
                spread.ItemsSource = ShukeiView;
                spread.Locked = true;

            }
            else//出力の場明細
            {
                //明細表示を生成
                MeisaiView = this.MakeMeisaiView();
                spread.ItemsSource = MeisaiView;
                spread.Locked = false;
            }



            //選択セル復元
            var restoreSelector = new CellRange(sIndex.RowIndex, sIndex.ColumnIndex, sIndex.RowCount, sIndex.ColumnCount);
            // The selection captured before the source was replaced is reapplied.
            // SelectionType.New discards any other selection.
            spread.Select(restoreSelector, SelectionType.New);

            //表見出し更新
            setHeaderValue(Panel.SelKamokuKbn_1);
            // Headers for both subject classifications are refreshed once the new view is in
            // place.
            setHeaderValue(Panel.SelKamokuKbn_2);

            // The update flag is restored last, after the view and headers have been rebuilt.
            IsUpdateFlg = objData.IsUpdate;
        }
        #endregion

        /// <summary>
        /// 科目階層を取得
        /// </summary>
        /// <param name="nodeList">科目階層</param>
        /// <param name="kamoku">科目</param>
        /// <param name="shumoku">種目</param>
        /// <returns>科目階層</returns>
        public VmTree<UdtGyoushabetsuMeisaiTreeRet> getTreeNode(ObservableCollection<VmTree<UdtGyoushabetsuMeisaiTreeRet>> nodeList, string kamoku, string shumoku, string kamoku_nm)
        {
            // A null list ends the current branch of the search.
            if (nodeList == null)
            {
                return null;
            }

            VmTree<UdtGyoushabetsuMeisaiTreeRet> WrapState = null;
            // Depth-first: each node's children are searched before its next sibling, and the
            // first non-null result ends the whole search.
            foreach (var item in nodeList)
            {
                WrapState = getTreeNode(item.Children, kamoku, shumoku, kamoku_nm);
                if (WrapState != null)
                {
                    return WrapState;
                }
            }

            return null;
        }

        #region //割掛機能
        #endregion


        #region　割掛機能（科目下明細詳細画面）
        #endregion


        #region 行者詳細画面へ
        private void SetSpreadIndex(KSpreadGrid kSpread, IEnumerable<E010_MitsumoriDataControl.SpreadIndex> spIdxList)
        {
            // The first range replaces the current selection and each later one is added, so the
            // whole saved set is reapplied. An empty list leaves the selection unchanged.
            for (int i = 0; i < spIdxList.Count(); i++)
            {
                var spIdx = spIdxList.ElementAt(i);
                var range = new CellRange(spIdx.RowIndex, spIdx.ColumnIndex, spIdx.RowCount, spIdx.ColumnCount);
                //先頭は選択
                if (i == 0)
                {
                    kSpread.Select(range, SelectionType.New);
                }
                else//後は追加
                {
                    kSpread.Select(range, SelectionType.Add);
                }
            }
        }

        private IEnumerable<E010_MitsumoriDataControl.SpreadIndex> RangeToSpreadIndexList(KSpreadGrid kSpread)
        {
            // スプレッドのセル位置を一旦退避
            //セルの位置とサイズを記録用
            List<E010_MitsumoriDataControl.SpreadIndex> spreadIdxList = new List<E010_MitsumoriDataControl.SpreadIndex>();

            E010_MitsumoriDataControl.SpreadIndex spIdx;
            // Ranges are copied in SelectedRanges order into a separate list. The result stays
            // valid after the selection changes, and SetSpreadIndex can reapply it in the same
            // order.
            foreach (var spreadRange in kSpread.SelectedRanges)
            {
                spIdx = this.RangeToSpreadIndex(kSpread, spreadRange);
                spreadIdxList.Add(spIdx);
            }

            return spreadIdxList;
        }

        private E010_MitsumoriDataControl.SpreadIndex RangeToSpreadIndex(KSpreadGrid kSpread, CellRange range)
        {
            // A range starting at row 2, column 4 and spanning 3 rows and 1 column becomes
            // RowIndex 2, RowCount 3, ColumnIndex 4, ColumnCount 1.
            return new E010_MitsumoriDataControl.SpreadIndex
            {
                RowIndex = range.Row,
                RowCount = range.RowCount,
                ColumnIndex = range.Column,
                ColumnCount = range.ColumnCount
            };
        }



        #endregion
    }
}
