/*
 * Builds the rows of the breakdown grid (VmUchiwakeView) from UchiwakeData.UchiwakeList, either
 * for one record or for the whole list. RefreshUchiwakeNo removes a record's existing rows and
 * rebuilds them in the layout chosen by ViewModel.ViewType. It then inserts them at the position
 * the record's DISP_NO gives it. GetUchiwakeView drops deleted records and cuts the rest into
 * chunks of SPLIT_ROW_COUNT. It builds each chunk on its own task and joins the results in display
 * order, optionally ending with an input row.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Collections;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力データ取扱い
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 摘要の表示フラグ
        /// </summary>
        /// <param name="modeKbn">モード区分</param>
        /// <param name="mototeiKbn">原抵区分</param>
        /// <returns></returns>
        private bool isVisibleTekiyo(int modeKbn, int mototeiKbn)
        {
            // The mode picks which column ID to look up; any mode other than 0 or 1 returns false
            // without a lookup.
            string col1 = null;
            switch (modeKbn)
            {
                case 0:
                    col1 = "UdtIOUchiwakeTekiyo";
                    break;
                case 1:
                    col1 = "UdtIOMeisaiTekiyo";
                    break;
                default:
                    return false;
            }
            // The pattern row is matched on mode, column IDs and mototeiKbn. When none matches,
            // DefaultIfEmpty(true) treats the column as hidden, so a missing setting yields false.
            var detail = this.ColPatternDetailList
                            .Where(A => A.GAMEN_MODE_KBN == modeKbn && A.COL_1_ID == col1 && A.COL_2_ID == "TEKIYO_NM" && A.COL_3_ID == mototeiKbn)
                            .Select(A => A.COL_HIDDEN_FLG.Value)
                            .DefaultIfEmpty(true).First();
            return !detail;
        }

        /// <summary>
        /// 内訳ビュー行削除
        /// </summary>
        /// <param name="kanriNo">管理NO</param>
        private void delUchiwakeViewRec(long? kanriNo)
        {
            // ToArray takes a snapshot first, because removing from UchiwakeView while the Where
            // query is still enumerating it would throw. Every row with this KanriNo goes, as one
            // record can occupy several grid rows.
            var delete = UchiwakeView.Where(A => A.KanriNo == kanriNo).ToArray();

            foreach (var item in delete)
            {
                UchiwakeView.Remove(item);
            }
        }

        /// <summary>
        /// 内訳行の再プロットを行う
        /// </summary>
        /// <param name="kanriNo">プロットしたい管理Ｎｏ</param>
        public void RefreshUchiwakeNo(long? kanriNo)
        {
            //現在のグリッド情報から一旦削除
            delUchiwakeViewRec(kanriNo);

            // kanriNo must have a value here, since Nullable.Value throws on null.
            var udtKihon = getUchiwakeKihon(kanriNo.Value);

            // A missing or deleted record keeps the rows removed above and adds none, so it simply
            // disappears from the grid.
            if (udtKihon == null || udtKihon.UPDATE_CD == "D") return;

            IEnumerable<VmUchiwakeView> uchiwake;
            // 0 builds a single row, 1 and 2 use the summary and multi-line builders, and any
            // other value falls back to the two-record layout.
            switch (ViewModel.ViewType)
            {
                case 0:
                    uchiwake = new List<VmUchiwakeView>() { createUchiwakeViewBySingle(udtKihon) };
                    break;
                case 1:
                    uchiwake = createUchiwakeViewByTekiyo(udtKihon);
                    break;
                case 2:
                    uchiwake = createUchiwakeViewByMulti(udtKihon);
                    break;
                default:
                    uchiwake = createUchiwakeViewByTwoRec(udtKihon);
                    break;
            }
            // The insert position is the number of grid rows whose record sorts before this one by
            // DISP_NO. View KanriNo is matched to UCHIWAKE_NO or, when that is null,
            // KARI_UCHIWAKE_NO. For example, if two earlier records each show two rows, start is
            // 4.
            int start = UchiwakeView.Join(UchiwakeData.UchiwakeList,
                                            A => A.KanriNo,
                                            B => (long?)(B.UCHIWAKE_NO ?? B.KARI_UCHIWAKE_NO),
                                            (A, B) => new { A, B })
                                    .Where(a => a.B.DISP_NO < udtKihon.DISP_NO)
                                    .Select(a => a.A)
                                    .Count();

            // Inserting at start + i keeps the new rows in the order the builder returned them.
            for (var i = 0; i < uchiwake.Count(); i++)
            {
                this.UchiwakeView.Insert(start + i, uchiwake.ElementAt(i));
            }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="viewType"></param>
        /// <returns></returns>
        public ObservableCollection<VmUchiwakeView> GetUchiwakeView(int viewType)
        {
            List<VmUchiwakeView> uchiwake = new List<VmUchiwakeView>();

            // The blank input row appears only when editing is allowed and the grid is neither
            // filtered nor sorted. It is also withheld when OptionCode is K_ESCOMPASS_DEL and
            // CanNotNewRow is set.
            bool isInputRow = false;
            if (CanEdit && !FilterFlg && !SortFlg)
            {
                isInputRow = true;
            }
            //見積削除は入力行出さない
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.K_ESCOMPASS_DEL
                && CanNotNewRow) isInputRow = false;

            //リスト表示用
            var uchiwakeList = UchiwakeData.UchiwakeList
                                .Where(A => A.UPDATE_CD != "D" && A.UPDATE_CD != "GD")
                                .OrderBy(A => A.DISP_NO)
                                .Select((n, index) => new { index, n })
                                .ToDictionary(n => n.index, n => n.n);

            //すべて行数から分割数を求める

            var count = uchiwakeList.Count / SPLIT_ROW_COUNT;
            // Records without D or GD are ordered by DISP_NO and keyed by position, and the count
            // is divided rounding up. For example, 250 records with a split size of 100 give 3
            // chunks; an empty list gives 0 chunks and no tasks.
            if (uchiwakeList.Count % SPLIT_ROW_COUNT > 0) count++;

            int[][] splitDispNo = new int[count][];

            for (int i = 0; i < count; i++)
            {
                // Chunk i holds positions i*SPLIT_ROW_COUNT through (i+1)*SPLIT_ROW_COUNT-1, so
                // every chunk has at least one entry.
                var vm = uchiwakeList
                    .Where(A => A.Key / SPLIT_ROW_COUNT == i).ToArray();

                if (vm != null)
                {
                    // Each chunk becomes a pair: its first DISP_NO and one past its last. With a
                    // single entry First and Last coincide, so both branches give [d, d+1].
                    splitDispNo[i] = new int[2];
                    if (vm.Count() != 0)
                    {
                        if (vm.Count() == 1)
                        {
                            splitDispNo[i][0] = vm.First().Value.DISP_NO.Value;
                            splitDispNo[i][1] = vm.First().Value.DISP_NO.Value + 1;
                        }
                        else
                        {
                            splitDispNo[i][0] = vm.First().Value.DISP_NO.Value;
                            splitDispNo[i][1] = vm.Last().Value.DISP_NO.Value + 1;
                        }
                    }
                }
            }

            ArrayList alist = new ArrayList();

            Task<IEnumerable<VmUchiwakeView>>[] task = null;

            switch (viewType)
            {
                case 0:
                    #region シングルレコード
                    foreach (int[] dispNo in splitDispNo)
                    {
                        // Each foreach iteration has its own dispNo variable, so every task keeps
                        // its own range. The tasks are created unstarted and started together
                        // below.
                        alist.Add(new Task<IEnumerable<VmUchiwakeView>>(() =>
                        {
                            return createUchiwakeViewSplitBySingle(dispNo[0], dispNo[1]);
                        }));
                    }

                    task = (Task<IEnumerable<VmUchiwakeView>>[])alist.ToArray(typeof(Task<IEnumerable<VmUchiwakeView>>));

                    foreach (var t in task)
                    {
                        t.Start();
                    }
                    // WaitAll blocks the caller until every chunk is built; an exception in any
                    // task surfaces here as an AggregateException.
                    Task.WaitAll(task);

                    // Results are appended in task order, which is chunk order, so rows stay in
                    // DISP_NO order whatever order the tasks finished in.
                    foreach (Task<IEnumerable<VmUchiwakeView>> p in task)
                    {
                        uchiwake.AddRange(p.Result);
                    }

                    // The single-record layout appends one input row.
                    if (isInputRow) uchiwake.Add(createUchiwakeInputtRowSingle());
                    #endregion
                    break;
                case 1:
                    #region 摘要あり
                    foreach (int[] dispNo in splitDispNo)
                    {
                        alist.Add(new Task<IEnumerable<VmUchiwakeView>>(() =>
                        {
                            return createUchiwakeViewSplitByTekiyo(dispNo[0], dispNo[1]);
                        }));
                    }

                    task = (Task<IEnumerable<VmUchiwakeView>>[])alist.ToArray(typeof(Task<IEnumerable<VmUchiwakeView>>));

                    foreach (var t in task)
                    {
                        t.Start();
                    }
                    Task.WaitAll(task);

                    foreach (Task<IEnumerable<VmUchiwakeView>> p in task)
                    {
                        uchiwake.AddRange(p.Result);
                    }

                    // The summary layout also appends a single input row.
                    if (isInputRow) uchiwake.Add(createUchiwakeInputtRowSingle());
                    break;
                #endregion
                case 2:
                    #region 複明細
                    foreach (int[] dispNo in splitDispNo)
                    {
                        alist.Add(new Task<IEnumerable<VmUchiwakeView>>(() =>
                        {
                            return createUchiwakeViewSplitByMulti(dispNo[0], dispNo[1]);
                        }));
                    }

                    task = (Task<IEnumerable<VmUchiwakeView>>[])alist.ToArray(typeof(Task<IEnumerable<VmUchiwakeView>>));

                    foreach (var t in task)
                    {
                        t.Start();
                    }
                    Task.WaitAll(task);

                    foreach (Task<IEnumerable<VmUchiwakeView>> p in task)
                    {
                        uchiwake.AddRange(p.Result);
                    }

                    // The multi-line layout appends the rows returned by
                    // createUchiwakeInputRowDouble.
                    if (isInputRow) uchiwake.AddRange(createUchiwakeInputRowDouble());
                    break;
                #endregion
                case 3:
                    #region ２レコードモード
                    foreach (int[] dispNo in splitDispNo)
                    {
                        alist.Add(new Task<IEnumerable<VmUchiwakeView>>(() =>
                        {
                            return createUchiwakeViewSplitByTwoRec(dispNo[0], dispNo[1]);
                        }));
                    }

                    task = (Task<IEnumerable<VmUchiwakeView>>[])alist.ToArray(typeof(Task<IEnumerable<VmUchiwakeView>>));

                    foreach (var t in task)
                    {
                        t.Start();
                    }
                    Task.WaitAll(task);

                    foreach (Task<IEnumerable<VmUchiwakeView>> p in task)
                    {
                        uchiwake.AddRange(p.Result);
                    }

                    // The two-record layout likewise appends the rows returned by
                    // createUchiwakeInputRowDouble.
                    if (isInputRow) uchiwake.AddRange(createUchiwakeInputRowDouble());
                    #endregion
                    break;
            }

            // A viewType outside 0 to 3 matches no case and returns an empty collection with no
            // input row.
            return new ObservableCollection<VmUchiwakeView>(uchiwake);

        }

    }
}
