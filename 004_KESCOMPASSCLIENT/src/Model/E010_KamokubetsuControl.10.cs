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
using SymetecDialog = BRATEFEN.Dialog;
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
            // Builds one position per (row of ShukeiView, amount column) pair, where an amount
            // column is any grid column whose name starts with the amount prefix. The order is row
            // first, then column index, so callers can treat the first entry as the top-left
            // amount cell.
            var kSpread = this.Spread;
            var colKingaku = "KAMOKUBETSU__MEISAI_KG__";
            // The index-keyed dictionary only pairs each row with its position. An empty
            // ShukeiView yields an empty list, which makes First() in kamokuShitaMeisaiDetail
            // throw.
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
            // The snapshot holds the same tree, node and data references the control is using, not
            // copies. An undo restores them exactly only if later edits replace these objects
            // rather than mutating them in place.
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
            // isRedoClear is passed straight to the undo store. ChangeToKamokubetsuAfterAsync
            // passes true, so entering per-item mode starts a fresh redo history.
            kamokuUndoRedo.UndoPush(undoData, isRedoClear);
        }

        /// <summary>
        /// Undoの実行
        /// </summary>
        public void Undo()
        {
            var kSpread = this.Spread;
            // Pending cell and row edits are committed before popping. Otherwise a half-typed
            // value would be written into the grid after the restored data is bound, and the
            // restore would not match the snapshot.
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
            // These are CanExecute calls, so no pending edit is cancelled or committed here before
            // the redo state is applied.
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
            // The keyboard-focus states are read before the grid is rebound, while they still
            // reflect the current screen.
            var isFocusTree = this.Tree.IsKeyboardFocusWithin;
            var isFocusSpread = this.Spread.IsKeyboardFocusWithin;

            // The selection is captured before ItemsSource is replaced. When nothing is selected,
            // the default SpreadIndex is used to rebuild the range later.
            SpreadIndex sIndex = new SpreadIndex();
            CellRange select = new CellRange();
            var slist = this.Spread.SelectedRanges;
            if (this.Spread.SelectedRanges.Count > 0)
            {
                select = slist[0];
                sIndex = this.Panel.DataControl.GetSpreadIndex(this.Spread, select);
            }

            //ツリースペースバック
            this.Tree.SelectedItemChanged -= this.KamokubetsuTree_SelectedItemChanged;
            // The SelectedItemChanged handler is detached while CurrentNode is swapped. This stops
            // the tree handler from rebuilding the grid with data that is about to be overwritten.
            // The finally block reattaches it even if the lookup throws.
            try
            {
                // The node is looked up again by code, item code and name in the live TreeData,
                // rather than taken from the snapshot. If no node matches all three, CurrentNode
                // becomes null and the following comparison treats it as a detail node.
                CurrentNode = getTreeNode(
                    TreeData,
                    objData.CurrentNode.Tree.KAMOKU_CD,
                    objData.CurrentNode.Tree.SHUMOKU_CD,
                    objData.CurrentNode.Tree.KAMOKU_NM
                    );
            }
            finally
            {
                this.Tree.SelectedItemChanged += this.KamokubetsuTree_SelectedItemChanged;
            }
            //Spread用のデータを復元
            sogokei = objData.Sogokei;
            // The data fields are restored only after CurrentNode is set, because MakeShukeiView
            // and MakeMeisaiView below build from these fields.
            ShukeiData = objData.ShukeiData;
            MeisaiData = objData.MeisaiData;

            //明細サイドバック
            if (this.TreeData.First().Equals(CurrentNode))
            {
                //集計の場合
                ShukeiView = MakeShukeiView();
                // The first tree node is the summary root. Its view is read-only, which is why
                // Locked is true; detail views stay editable.
                this.Spread.ItemsSource = ShukeiView;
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
            // The previous selection rectangle is reapplied to the new binding. It can point
            // outside the new rows if the restored view is shorter.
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
            // Depth-first search; a node is tested before its children, so the first match in
            // pre-order wins when names repeat.
            if (nodeList == null)
            {
                return null;
            }
            VmTree<UdtKamokubetsuMeisaiTreeRet> ret = null;
            foreach (var node in nodeList)
            {
                if (node.Tree.KAMOKU_CD == kamoku &&
                    node.Tree.SHUMOKU_CD == shumoku &&
                    node.Tree.KAMOKU_NM == kamoku_nm)
                {
                    return node;
                }
                // A child search that comes back null must not end the loop, so the next sibling
                // is still searched.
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
        /// 科目輻輳
        /// </summary>
        public async Task<bool> kamokuWarikakeFunc()
        {
            try
            {
                // Only one total row may be the target. With more than one a warning is shown and
                // nothing changes. With none, First() throws and the catch reports it and returns
                // false.
                var pList = getMeisaiRowPositionList();
                //合計行複数NG
                if (pList.Count > 1)
                {
                    new SymetecDialog.Warning(C_MSGBOX_MSG.MSG033E_MULTIPLE_DATA_CANNOT_ENTERED).ShowDialog();
                    return false;
                }
                //合計行
                var row = pList.First();
                //数量・単価を合計行に輻輳入力する
                var sum = SumWarikakeKingaku(this.Spread, row);
                // The summed amount is stored for the row at once. Later, each non-null column
                // value written below overwrites it, so the last non-null column of the six wins.
                sogokei[row] = sum;
                //SpreadIndex
                var sIndex = this.Panel.DataControl.GetSpreadIndex(this.Spread);
                //輻輳元が科目別明細を帳票単位とする行の場合、金額 ※科目別明細を帳票単位としない場合、数量・単価の値は、科目確認明細に反映されない
                List<Action> warikakeProc = new List<Action>();

                warikakeProc.Add(() =>
                {
                    // The frame number comes from the active cell, not from row. Together with the
                    // prefix it forms a column stem such as "..._MEISAI_KG03__" for frame 3.
                    var frameNo = Panel.FindFrameNoOnCell(Spread.ActiveCell.Row, Spread.ActiveCell.Column);
                    var SOGOKEI_CELL_COL_KINGAKU = ShohinDetailUtil.COL_KAMOKUBETSU__MEISAI_KG + frameNo.ToString().PadLeft(2, '0') + "__";

                    //集計
                    var reader = new DataReader<IEnumerable<UdtKamokubetsuMeisaiListRet>>(MeisaiData);
                    var read = reader.ReadToEnd();
                    // calc is indexed 0 to 5 below and is expected to hold six frame-column
                    // values. Each one maps to column suffix "01" to "06".
                    var calc = TreeFunk.saitekika(TreeFunk.One, read, SOGOKEI_CELL_COL_KINGAKU);

                    GC_CLIENT_CUSTOM.KSpreadGrid ActiveSpread = Panel.SpdResult;
                    if (ActiveSpread != null)
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            var cellValue = calc[i];
                            var columnName = SOGOKEI_CELL_COL_KINGAKU + (i + 1).ToString().PadLeft(2, '0');
                            var decCellValue = ConvertUtil.ToDecimalOrNull(cellValue);
                            // Values that are not numeric are skipped, so their cells keep their
                            // old contents.
                            if (decCellValue == null)
                            {
                                continue;
                            } else
                            {
                                Panel.DataControl.SetSpreadCellValue(ActiveSpread, row, columnName, decCellValue);
                                sogokei[row] = decCellValue;
                            }
                        }
                    }

                    string koushiName = ShohinDetailUtil.COL_KAMOKUBETSU;
                    for (var i = 1; i <= 6; i++)
                    {
                        // Builds the remarks column name for sub-column i of this frame, e.g.
                        // frame 3 and i 2 gives prefix+"03__02_"+remarks suffix.
                        var columnName = koushiName + frameNo.ToString().PadLeft(2, '0') + "__" + i.ToString().PadLeft(2, '0') + "_" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS;
                        // This overload of SetSpreadCellValue is used here for its return value.
                        // That value is read as the remarks category that selects the grouping
                        // rule.
                        var kbnN = ConvertUtil.ToInt(Panel.DataControl.SetSpreadCellValue(ActiveSpread, row, columnName));

                        if (kbnN == C_KAMOKUBETSU_REMARKS_KBN.SAIHINTASHA)
                        {
                            Dictionary<int, decimal?> tkLst = new Dictionary<int, decimal?>();
                            tkLst.Clear();
                            var MaterialRowPositionList = getMaterialRowPositionList(frameNo).Select(n => n.RowNo).ToList();

                            string KOUSHI_2 = ShohinDetailUtil.COL_KAMOKUBETSU + frameNo.ToString().PadLeft(2, '0');
                            var MEISAI_KINGAKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_MEISAI_KINGAKU);
                            var REMARK_KBN_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS);
                            var KAMOKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_CODE);
                            var MITSUMORISHO_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS2);

                            // Rows with an amount that CheckDec rejects (-1) take no part in
                            // grouping. Two rows share a group when they have the same code but
                            // different quote numbers.
                            for (var j = 0; j < MEISAI_KINGAKU_NN.Count(); j++)
                            {
                                if (new Calc().CheckDec(MEISAI_KINGAKU_NN[j]) == -1)
                                {
                                    continue;
                                }
                                var tkGrpNo = 0;
                                for (var h = 0; h < MEISAI_KINGAKU_NN.Count(); h++)
                                {
                                    if (j != h)
                                    {
                                        if ((KAMOKU_NN[j] == KAMOKU_NN[h]) &&
                                            (REMARK_KBN_NN[j] == C_KAMOKUBETSU_REMARKS_KBN.SAIHINTASHA.ToString()))
                                        {
                                            if ((MITSUMORISHO_NN[j] != MITSUMORISHO_NN[h]))
                                            {
                                                // ElementAt(h) uses insertion order in the
                                                // dictionary, not the key h. The condition therefore
                                                // depends on how many entries were added and in what
                                                // order.
                                                if ((tkLst.Count == 0) || (tkLst.ElementAt(h).Value == 0))
                                                {
                                                    tkGrpNo += 1;
                                                }
                                                tkLst[h] = tkGrpNo;
                                            }
                                        }
                                    }
                                }
                                if (0 < tkGrpNo)
                                {
                                    tkLst[j] = tkGrpNo;
                                }

                            }
                            // The group-number cell on the total row is cleared first. Then each
                            // material row that was grouped gets its number, indexed through
                            // MaterialRowPositionList.
                            Panel.DataControl.SetSpreadCellValue(ActiveSpread, row,
                                KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SAIHINTASHA_GROUP_NO,
                                "");
                            foreach (var item in tkLst)
                            {
                                Panel.DataControl.SetSpreadCellValue(ActiveSpread, MaterialRowPositionList[item.Key],
                                    KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SAIHINTASHA_GROUP_NO,
                                    item.Value);
                            }
                        }
                        else if (kbnN == C_KAMOKUBETSU_REMARKS_KBN.MAKER)
                        {
                            Dictionary<int, decimal?> tkLst2 = new Dictionary<int, decimal?>();
                            tkLst2.Clear();
                            var MaterialRowPositionList = getMaterialRowPositionList(frameNo).Select(n => n.RowNo).ToList();
                            string KOUSHI_2 = ShohinDetailUtil.COL_KAMOKUBETSU + frameNo.ToString().PadLeft(2, '0');

                            var MEISAI_KINGAKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_MEISAI_KINGAKU);
                            var REMARK_KBN_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS);
                            var KAMOKU_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_CODE);
                            var MAKER_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_NAME);
                            var MITSUMORISHO_NN = Panel.DataControl.GetFrameCellValueList(ActiveSpread, MaterialRowPositionList, KOUSHI_2 + "__" + ShohinDetailUtil.COL_KAMOKUBETSU_REMARKS2);

                            for (var j = 0; j < MEISAI_KINGAKU_NN.Count(); j++)
                            {
                                if (new Calc().CheckDec(MEISAI_KINGAKU_NN[j]) == -1)
                                {
                                    continue;
                                }
                                var tkGrpNo = 0;
                                for (var h = 0; h < MEISAI_KINGAKU_NN.Count(); h++)
                                {
                                    if (j != h)
                                    {
                                        // Maker grouping adds the requirement that the maker names
                                        // match, on top of the code and different-quote tests.
                                        if ((KAMOKU_NN[j] == KAMOKU_NN[h]) &&
                                            (MAKER_NN[j] == MAKER_NN[h]) &&
                                            (REMARK_KBN_NN[j] == C_KAMOKUBETSU_REMARKS_KBN.MAKER.ToString()) &&
                                            (MITSUMORISHO_NN[j] != MITSUMORISHO_NN[h]))
                                        {
                                            if ((tkLst2.Count == 0) || (tkLst2.ElementAt(h).Value == 0))
                                            {
                                                tkGrpNo += 1;
                                            }
                                            tkLst2[h] = tkGrpNo;
                                        }
                                    }
                                }
                                if (0 < tkGrpNo)
                                {
                                    tkLst2[j] = tkGrpNo;
                                }

                            }
                            Panel.DataControl.SetSpreadCellValue(ActiveSpread, row,
                                KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SYOHIN_GROUP_NO,
                                "");
                            foreach (var item in tkLst2)
                            {
                                Panel.DataControl.SetSpreadCellValue(ActiveSpread, MaterialRowPositionList[item.Key],
                                    KOUSHI_2 + "__" + C_KAMOKUBETSU_MEISAI2.SYOHIN_GROUP_NO,
                                    item.Value);
                            }
                        }
                    }
                    // The grid is refreshed and then written back to the data source, so
                    // MeisaiData reflects the values set above before the task ends.
                    Panel.DataControl.SpreadRefresh(Spread);

                    updateSpreadToDataSource();

                });
                await Panel.executeTask(warikakeProc);

                //科目別画面での更新を行った判定
                changeUpdateFlg(true);

                // The selection taken before the work started is restored, so the user stays on
                // the same cells.
                SetSpreadIndex(Spread, new List<SpreadIndex>() { sIndex });
            }
            catch (Exception ex)
            {
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 科目下の明細明細を開く
        /// </summary>
        /// <returns></returns>
        public async Task<bool> kamokuShitaMeisaiDetail()
        {
            try
            {
                var pList = getShukeiKingakuPositionList();
                //合計行複数NG
                if (pList.Count() > 1)
                {
                    new SymetecDialog.Warning(C_MSGBOX_MSG.MSG033E_MULTIPLE_DATA_CANNOT_ENTERED).ShowDialog();
                    return false;
                }

                var row = pList.First();
                var frameNo = Panel.FindFrameNoOnCell(row.RowNo, row.ColumnNo);
                // Frame numbers start at 1, so frame 1 maps to child index 0. The frame's first
                // child is opened, and this throws if that frame has no children.
                var childrenData = this.CurrentNode.Children[(int)(frameNo - 1)];

                await changeTree(this.Tree, childrenData.Children[0].Tree, true, false);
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
            try
            {
                //ヘッダー切り替え
                changeHeader(E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU);
                //科目別ツリーの構成
                bool catchRet = false;
                // The tree is rebuilt on the UI thread. Because the delegate is async void,
                // BeginInvoke can complete before the inner awaits finish.
                await this.Win.Dispatcher.BeginInvoke(
                    new Action(async () =>
                    {
                        var requestAutoKaragyo = true;
                        //科目別ツリーの明細下段を構築
                        await resetKamokubetsuTree(MeisaiData, requestAutoKaragyo);

                        //科目別ツリーの選択が可能か
                        if (!KamokubetsuUtil.CheckCanSelectKamokubetsuTree(
                            TreeData,
                            CurrentNode.Tree.KAMOKU_CD,
                            CurrentNode.Tree.KAMOKUBETSU_SYUKEI_KUBUN,
                            CurrentNode.Tree.KAMOKU_NM
                            ))
                        {
                            // 先頭に戻
                            this.CurrentNode = TreeData.First();
                        }

                        await changeTree(this.Tree, CurrentNode.Tree, true);
                        catchRet = true;
                    })
                );
                // catchRet is set only after changeTree succeeds. If the delegate has not reached
                // that point, the method reports a failure.
                if (!catchRet)
                {
                    throw new Exception();
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// 通常モードに切り替え
        /// </summary>
        public async Task<bool> ChangeToNormalAsync(bool requestAutoKaragyo)
        {
            try
            {
                //フレーム固定の解除
                freeFixedBorder();
                //ヘッダー切り替え
                changeHeader(E010_MitsumoriCommon.SHORI_MODE.NORMAL);
                //明細下段ツリーを通常に再構築
                await resetMeisaiTree(MeisaiData, requestAutoKaragyo);

                //通常モードまたは下鍛冶モードにおいてツリーの要素
                var CurrentNodeChildrenTree = new List<VmTree<UdtShohinDetailMeisaiTreeRet>>();


                // Finds the detail-tree node under CurrentNode and reselects it. If none is found,
                // the tree selection is left as it is.
                async Task ResetMeisiTreeForGamen(int requestParentNo = 0)
                {
                    await Panel.executeTask(() =>
                    {
                        if (CurrentNode != null)
                        {
                            var list = new List<VmTree<UdtShohinDetailMeisaiTreeRet>>();
                            FindTreeNode(CurrentNode, requestParentNo, list);
                            CurrentNodeChildrenTree = list;
                        }
                    });
                    //選択中のものが明細下段であれば、ツリーに一致したものが表示されるように修正
                    if (CurrentNodeChildrenTree.Any())
                    {
                        var selChild = CurrentNodeChildrenTree[0];
                        await changeTree(Tree, selChild.Tree);
                    }
                }

                //通常モードでは現在選択されているツリーを再読み込みする
                await ResetMeisiTreeForGamen();
            }
            catch (Exception ex)
            {
                CommonproUtil.UnHandledException(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ヘッダー切り替え
        /// </summary>
        /// <param name="mode"></param>
        private void changeHeader(E010_MitsumoriCommon.SHORI_MODE mode)
        {
            var normalVisibility = Visibility.Collapsed;
            var kamokubetsuVisibility = Visibility.Collapsed;
            switch (mode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    normalVisibility = Visibility.Collapsed;
                    kamokubetsuVisibility = Visibility.Visible;
                    break;
                // Every mode other than per-item shows the normal groups.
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
            if (Panel.IsFixedBorder == true)
            {
                this.Win.ChangeFrameFixed();
            }
        }

        #endregion
    }
}
