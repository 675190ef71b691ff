/*
 * Saves and restores snapshots of the subject-based (kamokubetsu) screen for undo and redo, and
 * provides selection and header helpers for that screen. PushUndo builds a snapshot from the
 * current tree node, totals, summary and detail data, and the update flag, then hands it to the
 * shared kamokuUndoRedo store. Undo and Redo pop a snapshot from that store and pass it to
 * restoreData. restoreData relocates the node in the live tree, rebuilds the summary or detail
 * view for the spread, and reapplies the selection, header combos, row colours and update flag.
 */
using System;
using System.Linq;
using K_ESCOMPASS_CLIENT.View;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using SymetecCommonUtil = BRATEFEN.Common;
using SpreadIndex = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriDataControl.SpreadIndex;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別集計表から金額セル位置一覧を取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<DObjPosition> getShukeiKingakuPositionList()
        {
            // Pairs every ShukeiView row with every spread column whose name starts with the
            // amount prefix, ordered by row and then by column. For example, 2 rows and 3 matching
            // columns give 6 positions: (0,c1),(0,c2),(0,c3),(1,c1) and so on.
            var kSpread = this.Spread;
            // Prefix match, so every numbered amount column is included.
            var colKingaku = "KAMOKUBETSU__MEISAI_KG__";
            var list = ShukeiView
                 .Select((n, index) => new { index, n })
                 .ToDictionary(n => n.index, n => n.n)
                 .SelectMany(A => kSpread.Columns, (A, B) => new { A, B })
                 .Where(a => a.B.Name.StartsWith(colKingaku))
                 .OrderBy(a => a.A.Key)
                 .ThenBy(a => a.B.Index)
                 .Select(a => new DObjPosition() { RowNo = a.A.Key, ColumnNo = a.B.Index })
                 .ToList();

            return list;
        }

        /// <summary>
        /// Undo/Redo用のデータを作成
        /// </summary>
        /// <returns></returns>
        private DObjKamokubetsuUndoRedo createUndoRedoData()
        {
            // Collects the fields that restoreData later reads back; IsUpdate keeps the dirty
            // state so undo can also restore it.
            var ret = new DObjKamokubetsuUndoRedo()
            {
                //科目別ツリー保存
                TreeData = this.TreeData,
                CurrentNode = this.CurrentNode,
                Sogokei = sogokei,
                ShukeiData = this.ShukeiData,
                MeisaiData = this.MeisaiData,
                IsUpdate = this.IsUpdateFlg,
            };
            return ret;
        }

        /// <summary>
        /// Undo保存
        /// </summary>
        /// <param name="isRedoClear"></param>
        public void PushUndo(bool isRedoClear)
        {
            //科目別ツリー保存
            var undoData = createUndoRedoData();
            // isRedoClear is passed through unchanged, so the caller decides whether pushing a new
            // state discards the redo history.
            kamokuUndoRedo.UndoPush<DObjKamokubetsuUndoRedo>(undoData, isRedoClear);
        }

        /// <summary>
        /// Undoの実行
        /// </summary>
        public void Undo()
        {
            var kSpread = this.Spread;
            // Pending cell and row edits are committed before the snapshot is popped, so an open
            // editor cannot write stale input over the restored data.
            kSpread.EditCommands.CommitCellEdit.Execute(null);
            kSpread.EditCommands.CommitRowEdit.Execute(null);
            //Undo用のデータを取得
            var objData = kamokuUndoRedo.UndoPop<DObjKamokubetsuUndoRedo>();
            //データを反映
            restoreData(objData);
        }

        /// <summary>
        /// Redoの実行
        /// </summary>
        public void Redo()
        {
            var kSpread = this.Spread;
            kSpread.EditCommands.CancelCellEdit.CanExecute(null);
            kSpread.EditCommands.CancelRowEdit.CanExecute(null);
            //Redo用のデータを取得
            var objData = kamokuUndoRedo.RedoPop<DObjKamokubetsuUndoRedo>();
            //データを反映
            restoreData(objData);
        }

        /// <summary>
        /// 指定のデータを反映する
        /// </summary>
        /// <param name="objData"></param>
        private void restoreData(DObjKamokubetsuUndoRedo objData)
        {
            // Keyboard focus on the tree and on the spread is read before the view is rebuilt.
            var isFocusTree = this.Tree.IsKeyboardFocusWithin;
            var isFocusSpread = this.Spread.IsKeyboardFocusWithin;

            // Defaults to an empty SpreadIndex when nothing is selected, so the reselect step
            // further down still gets a range.
            SpreadIndex sIndex = new SpreadIndex();
            CellRange select = new CellRange();
            var slist = this.Spread.SelectedRanges;
            if (this.Spread.SelectedRanges.Count > 0)
            {
                // Only the first selected range is kept; any further ranges are not restored.
                select = slist[0];
                // The range is converted through the panel's data control rather than
                // RangeToSpreadIndex, so the index follows that control's mapping.
                sIndex = this.Panel.DataControl.GetSpreadIndex(this.Spread, select);
            }

            //ツリースペースバック
            this.Tree.SelectedItemChanged -= this.KamokubetsuTree_SelectedItemChanged;
            try
            {
                // The node is looked up in the current TreeData by subject code, item code and
                // subject name, not taken from the snapshot object, so CurrentNode points into the
                // tree that is actually bound.
                CurrentNode = getTreeNode(
                    TreeData,
                    objData.CurrentNode.Tree.KAMOKU_CD,
                    objData.CurrentNode.Tree.SHUMOKU_CD,
                    objData.CurrentNode.Tree.KAMOKU_NM
                    );
            }
            finally
            {
                // Reattached in finally, so the handler comes back even if the lookup throws.
                this.Tree.SelectedItemChanged += this.KamokubetsuTree_SelectedItemChanged;
            }
            //Spread用のデータを復元
            sogokei = objData.Sogokei;
            // The data is restored before MakeShukeiView or MakeMeisaiView runs, because those
            // views are built from it.
            ShukeiData = objData.ShukeiData;
            MeisaiData = objData.MeisaiData;

            //明細サイドバック
            if (this.TreeData.First().Equals(CurrentNode))
            {
                //集計の場合
                ShukeiView = MakeShukeiView();
                this.Spread.ItemsSource = ShukeiView;
                // The first tree node is the summary, which is shown locked (read-only); any other
                // node shows editable details.
                this.Spread.Locked = true;
            }
            else
            {
                //内訳明細の場合
                MeisaiView = MakeMeisaiView();
                this.Spread.ItemsSource = MeisaiView;
                this.Spread.Locked = false;
            }

            //SpreadをUNDO時の位置を再現
            var range = new CellRange(sIndex.RowIndex, sIndex.ColumnIndex, sIndex.RowCount, sIndex.ColumnCount);
            // Reselects the range captured before the rebuild, because replacing ItemsSource
            // resets the selection.
            this.Spread.Select(range, SelectionType.New);
            //ヘッダーのコンボボックス
            setHeaderValue(this.Panel.SelKamokuKbn_1);
            setHeaderValue(this.Panel.SelKamokuKbn_2);
            //集計区分データを再設定
            var shukeiKubunList = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).OrderBy(A => A.Key).ToArray();
            setRowColor(shukeiKubunList);
            //変更フラグをセット
            IsUpdateFlg = objData.IsUpdate;
        }

        /// <summary>
        /// 科目別ツリー内のノードと一致したノードを取得
        /// 引数の科目、種目、科目名称が全て一致していた場合のみ返却する
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="kamoku"></param>
        /// <param name="shumoku"></param>
        /// <param name="kamoku_nm"></param>
        /// <returns></returns>
        public VmTree<UdtKamokubetsuMeisaiTreeRet> getTreeNode(ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> nodeList, string kamoku, string shumoku, string kamoku_nm)
        {
            // A null child list ends that branch of the recursion.
            if (nodeList == null)
            {
                return null;
            }
            VmTree<UdtKamokubetsuMeisaiTreeRet> ret = null;
            foreach (var node in nodeList)
            {
                // All three fields must match. A parent is checked before its children, and the
                // search goes depth-first in list order, so the first match in pre-order wins.
                if (node.Tree.KAMOKU_CD == kamoku &&
                    node.Tree.SHUMOKU_CD == shumoku &&
                    node.Tree.KAMOKU_NM == kamoku_nm)
                {
                    return node;
                }
                // Searches this node's subtree before moving to the next sibling.
                ret = this.getTreeNode(node.Children, kamoku, shumoku, kamoku_nm);
                if (ret != null)
                {
                    return ret;
                }
            }
            return null;
        }

        #region メイン

        /// <summary>
        /// 科目下の明細明細を開く
        /// </summary>
        /// <returns></returns>
        public async Task<bool> kamokuShitaMeisaiDetail()
        {
            try
            {
                // Opens the detail below the single amount cell of the summary. More than one
                // row-column pair is refused with a warning.
                var pList = getShukeiKingakuPositionList();
                //合計行複数NG
                if (pList.Count() > 1)
                {
                    MessageBox.Show(Win, Resource.Message.EW010_024, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                // With no positions, First throws, and the catch below reports the error and
                // returns false.
                var row = pList.First();
                // Frame numbers start at 1, so frame 1 maps to child index 0 of the current node.
                var frameNo = Panel.FindFrameNoOnCell(row.RowNo.Value, row.ColumnNo.Value);
                var childrenData = this.CurrentNode.Children[(int)(frameNo - 1)];

                // Marks the first child under that frame as selected in the tree.
                childrenData.Children[0].IsSelected = true;
            }
            catch (Exception ex)
            {
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定のSpreadIndex一覧の範囲を選択する
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="spIdxList"></param>
        private void SetSpreadIndex(KSpreadGrid kSpread, IEnumerable<SpreadIndex> spIdxList)
        {
            // The first range replaces the selection and each later range is added to it, so the
            // selection ends up as exactly the given list. An empty list changes nothing.
            var count = spIdxList.Count();
            for (var i = 0; i < count; i++)
            {
                var spIdx = spIdxList.ElementAt(i);
                //CellRangeObject
                var range = new CellRange(spIdx.RowIndex, spIdx.ColumnIndex, spIdx.RowCount, spIdx.ColumnCount);

                if (i == 0)
                {
                    kSpread.Select(range, SelectionType.New);
                }
                else
                {
                    kSpread.Select(range, SelectionType.Add);
                }
            }
        }

        /// <summary>
        /// 科目別画面で選択しているセルのIndex一覧を取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SpreadIndex> RangeToSpreadIndexList(KSpreadGrid kSpread)
        {
            List<SpreadIndex> objList = new List<SpreadIndex>();
            // Produces one SpreadIndex per selected range, in SelectedRanges order, in the form
            // SetSpreadIndex expects.
            foreach (var sheet in kSpread.SelectedRanges)
            {
                var obj = RangeToSpreadIndex(kSpread, sheet);
                objList.Add(obj);
            }
            return objList;
        }

        /// <summary>
        /// 科目別画面でのRangeをSpreadIndexに変換
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        private SpreadIndex RangeToSpreadIndex(KSpreadGrid kSpread, CellRange range)
        {
            return new SpreadIndex()
            {
                RowIndex = range.Row,
                RowCount = range.RowCount,
                ColumnIndex = range.Column,
                ColumnCount = range.ColumnCount
            };
        }

        /// <summary>
        /// 科目別モードに切り替え
        /// </summary>
        public async Task<bool> ChangeToKamokubetsuAsync()
        {
            // 科目別表示にする（前処理、ヘッダー切り替え、科目別ツリーの構成）
            return await this.ChangeKamokubetsuAsync();
        }

        /// <summary>
        /// ヘッダー切り替え
        /// </summary>
        /// <param name="mode"></param>
        private void changeHeader(E010_MitsumoriCommon.SHORI_MODE mode)
        {
            // Each mode shows one header set and collapses the other: KAMOKUBETSU shows the two
            // subject groups, and every other mode shows the default, display-column and pattern
            // groups.
            var normalVisibility = Visibility.Collapsed;
            var kamokubetsuVisibility = Visibility.Collapsed;
            switch (mode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    normalVisibility = Visibility.Collapsed;
                    kamokubetsuVisibility = Visibility.Visible;
                    break;
                default:
                    normalVisibility = Visibility.Visible;
                    kamokubetsuVisibility = Visibility.Collapsed;
                    break;
            }
            //使い方変更→コード確定の伴う変更
            Panel.FindHyojiRetsuPanel();
            Panel.GrpDefault.Visibility = normalVisibility;
            if (Panel.HyojiretsuPanel != null)
                Panel.HyojiretsuPanel.Visibility = normalVisibility;
            Panel.GrpPattern_1.Visibility = normalVisibility;
            Panel.GrpPattern_2.Visibility = normalVisibility;
            Panel.GrpKamoku_1.Visibility = kamokubetsuVisibility;
            Panel.GrpKamoku_2.Visibility = kamokubetsuVisibility;
        }

        /// <summary>
        /// フレーム固定を解除
        /// </summary>
        private void freeFixedBorder()
        {
            // The window call is made only when the border is fixed; otherwise nothing is called.
            if (Panel.IsFixedBorder == true)
            {
                this.Win.ChangeFrameFixed();
            }
        }

        #endregion
    }
}
