/*
 * Builds the rows of the estimate list screen by cutting the visible line items into fixed-size
 * chunks and building each chunk on its own task. GetMeisaiView picks and sorts the rows by
 * DISP_NO, turns each chunk into a pair of DISP_NO bounds, and starts one task per pair. Each task
 * calls the createMeisaiViewSplitBy* method that matches the view type. That method wraps the
 * MeisaiData lists in a WsMeisaiData and passes them, with the bounds, to a
 * CreateMeisaiViewSplitBy* overload. The createUchiwakeViewSplitBy* methods turn a DISP_NO range
 * of breakdown rows into view rows the same way, reading the rows through
 * getUchiwakeInfListByDispNo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections;
using Infragistics.Windows.Controls;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積依頼モデルクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 一覧画面向け
        /// <summary>
        /// リスト化した明細情報を取得します。
        /// 見積一覧画面の行分割数に合わせて、分割して取得する。
        /// </summary>
        /// <param name="viewType">画面種別</param>
        /// <param name="oyaMeisai">取得する明細</param>
        /// <returns>明細のリスト</returns>
        public ObservableCollection<VmMeisaiView> GetMeisaiView(int viewType, UdtIOMeisaiInf oyaMeisai)
        {
            // Rows whose UPDATE_CD is "D" are left out. With no parent, only rows that have
            // neither OYA_MEISAI_NO nor OYA_KARI_MEISAI_NO are taken. With a parent, only rows
            // whose OYA_MEISAI_NO equals its MEISAI_NO are taken. The rows are sorted by DISP_NO
            // and keyed by their 0-based position, so the chunking below counts positions and not
            // DISP_NO values, which may have gaps.
            var result = new List<VmMeisaiView>();

            // oyaMeisaiがnullの場合は明細全て(表示行を取得)
            var dispRowList = (oyaMeisai == null) ? MeisaiData.MeisaiList // すべて
                                                    .Where(A => A.UPDATE_CD != "D" && !A.OYA_MEISAI_NO.HasValue && !A.OYA_KARI_MEISAI_NO.HasValue) // 子、子仮計明細のみ
                                                    .OrderBy(A => A.DISP_NO) // 表示NOでソート
                                                    .Select((n, index) => new { n, index }) // 添数を追加
                                                    .ToDictionary(n => n.index, n => n.n) : // 添数をKeyにDictionaryに変換
                                                    MeisaiData.MeisaiList // 明細指定
                                                    .Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO)
                                                    .OrderBy(A => A.DISP_NO) // 表示NOでソート
                                                    .Select((n, index) => new { n, index }) // 添数を追加
                                                    .ToDictionary(n => n.index, n => n.n); // 添数をKeyにDictionaryに変換
            // ソート向け
            if (Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                 // In GYOUSHABETSU mode the selection above is replaced by every row not marked
                 // "D". This ignores oyaMeisai and both parent columns, but the rows are still
                 // keyed by position in DISP_NO order.
                 dispRowList = MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D")
                                                    .OrderBy(A => A.DISP_NO)
                                                    .Select((n, index) => new { n, index })
                                                    .ToDictionary(n => n.index, n => n.n);
            }

            // 分割する
            int splitColumnCount = dispRowList.Count / SPLIT_ROW_COUNT;
            // Rounds the chunk count up: with a chunk size of 10 and 25 rows, 25 / 10 gives 2 and
            // the remainder of 5 adds a third chunk. With no rows the count stays 0, no task is
            // made and an empty collection is returned.
            if (dispRowList.Count % SPLIT_ROW_COUNT > 0)
            {
                // 余り分を追加する
                splitColumnCount++;
            }

            // One entry per chunk, each holding the first DISP_NO of the chunk and one more than
            // its last DISP_NO; these become minDispNo and maxDispNo for the chunk builders.
            var dispNoRange = new int[splitColumnCount][];

            // Chunk i covers positions SPLIT_ROW_COUNT * i up to, but not including,
            // SPLIT_ROW_COUNT * (i + 1), so only the last chunk can be shorter.
            for (int i = 0; i < splitColumnCount; i++)
            {
                // フィルタ
                var DispData = dispRowList.Where(A => A.Key >= SPLIT_ROW_COUNT * i &&
                                                      A.Key < SPLIT_ROW_COUNT + SPLIT_ROW_COUNT * i).ToArray();
                // 行がない場合は空
                if (DispData != null)
                {
                    dispNoRange[i] = new int[2];
                    // 1行なら処理をし易くするためにダミー行追加
                    if (DispData.Count() != 0)
                    {
                        // Both branches give the upper bound as the last DISP_NO plus one; for a
                        // single row with DISP_NO 7 the pair is [7, 8].
                        if (DispData.Count() == 1)
                        {
                            // DISP_NO must have a value on every selected row, because reading
                            // Value on an empty Nullable throws InvalidOperationException.
                            dispNoRange[i][0] = DispData.First().Value.DISP_NO.Value;
                            dispNoRange[i][1] = DispData.First().Value.DISP_NO.Value + 1;
                        }
                        else
                        {
                            dispNoRange[i][0] = DispData.First().Value.DISP_NO.Value;
                            // For a chunk whose rows have DISP_NO 3, 5 and 8 the pair is [3, 9].
                            // The builders receive only these bounds, not the selected rows
                            // themselves.
                            dispNoRange[i][1] = DispData.Last().Value.DISP_NO.Value + 1;
                        }
                    }
                }
            }


            // 高速取得
            var taskList = new ArrayList();
            // The switch fills this with one unstarted task per chunk, in chunk order.
            Task<IEnumerable<VmMeisaiView>>[] tasks = null;
            switch (viewType)
            {
                case (int)E010_MitsumoriCommon.MITSUMORI_VIEW_TYPE.SINGLE:
                    foreach (var dispNo in dispNoRange)
                    {
                        // new Task creates the task without starting it, so all chunks start
                        // together below; each lambda captures the dispNo pair of its own loop
                        // pass.
                        taskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitBySingle(oyaMeisai, dispNo[0], dispNo[1])));
                    }
                    // ArrayList.ToArray with an element type gives the typed Task array that
                    // Start, WaitAll and Result are used on below.
                    tasks = (Task<IEnumerable<VmMeisaiView>>[])taskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
                    break;

                // Same as SINGLE, but each chunk is built by the Tekiyo variant.
                case (int)E010_MitsumoriCommon.MITSUMORI_VIEW_TYPE.TEKIYO:
                    foreach (var dispNo in dispNoRange)
                    {
                        taskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitByTekiyo(oyaMeisai, dispNo[0], dispNo[1])));
                    }
                    tasks = (Task<IEnumerable<VmMeisaiView>>[])taskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
                    break;

                // Same as SINGLE, but each chunk is built by the Multi variant.
                case (int)E010_MitsumoriCommon.MITSUMORI_VIEW_TYPE.MULTI:
                    foreach (var dispNo in dispNoRange)
                    {
                        taskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitByMulti(oyaMeisai, dispNo[0], dispNo[1])));
                    }
                    tasks = (Task<IEnumerable<VmMeisaiView>>[])taskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
                    break;

                // Same as SINGLE, but each chunk is built by the TwoRec variant.
                case (int)E010_MitsumoriCommon.MITSUMORI_VIEW_TYPE.TWOREC:
                    foreach (var dispNo in dispNoRange)
                    {
                        taskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitByTwoRec(oyaMeisai, dispNo[0], dispNo[1])));
                    }
                    tasks = (Task<IEnumerable<VmMeisaiView>>[])taskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
                    break;

                default:
                    break;
            }

            // The started tasks run at the same time on the thread pool, and all of them read the
            // same MeisaiData lists.
            foreach (var task in tasks) task.Start();
            // Blocks the calling thread until every chunk is built. If any task fails, WaitAll
            // throws an AggregateException and nothing is returned.
            Task.WaitAll(tasks);
            // Results are appended in task order, not in completion order, so the list follows
            // chunk order and thus ascending DISP_NO bounds.
            foreach (var task in tasks) result.AddRange(task.Result);

            // The observable collection is built only after all chunks are merged, so it is filled
            // in one step.
            return new ObservableCollection<VmMeisaiView>(result);
        }
        #endregion


        #region 明細リスト作成
        /// <summary>
        /// 表示NOがminDispNoからmaxDispNoの範囲に収まっている明細リストから
        /// 単項目表示向けのリストを作成し返す
        /// </summary>
        /// <param name="minDispNo">範囲(最小)</param>
        /// <param name="maxDispNo">範囲(最大)</param>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewSplitBySingle(int minDispNo, int maxDispNo)
        {
            var result = new List<VmUchiwakeView>();

            // 明細リストから範囲外のデータを除いて、画面表示用モデルに変更してリストに追加する
            var FilterdSingleList = getUchiwakeInfListByDispNo(minDispNo, maxDispNo);

            foreach (var meisai in FilterdSingleList)
            {
                // Each breakdown row in the range becomes exactly one view row; the other three
                // variants use AddRange because their builders can return several rows for one
                // item.
                result.Add(createUchiwakeViewBySingle(meisai));
            }

            return result;

        }

        /// <summary>
        /// 表示NOがminDispNoからmaxDispNoの範囲に収まっている明細リストから
        /// 摘要表示向けのリストを作成し返す
        /// </summary>
        /// <param name="minDispNo">範囲(最小)</param>
        /// <param name="maxDispNo">範囲(最大)</param>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewSplitByTekiyo(int minDispNo, int maxDispNo)
        {
            var result = new List<VmUchiwakeView>();

            // 明細リストから範囲外のデータを除いて、画面表示用モデルに変更してリストに追加する
            var FilterdSingleList = getUchiwakeInfListByDispNo(minDispNo, maxDispNo);

            foreach (var meisai in FilterdSingleList)
            {
                // A single breakdown row may give several view rows in the Tekiyo layout, so all
                // of them are appended in the order returned.
                result.AddRange(createUchiwakeViewByTekiyo(meisai));
            }

            return result;
        }

        /// <summary>
        /// 表示NOがminDispNoからmaxDispNoの範囲に収まっている明細リストから
        /// 複合表示向けのリストを作成し返す
        /// </summary>
        /// <param name="minDispNo">範囲(最小)</param>
        /// <param name="maxDispNo">範囲(最大)</param>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewSplitByMulti(int minDispNo, int maxDispNo)
        {
            var result = new List<VmUchiwakeView>();

            // 摘要とそれ以外を合わせる
            var FilterdSingleList = getUchiwakeInfListByDispNo(minDispNo, maxDispNo);

            foreach (var meisai in FilterdSingleList)
            {
                // Each breakdown row in the range may give several view rows in the combined
                // layout, and all of them are appended in the order returned.
                result.AddRange(createUchiwakeViewByMulti(meisai));
            }

            return result;
        }

        /// <summary>
        /// 表示NOがminDispNoからmaxDispNoの範囲に収まっている明細リストから
        /// 摘要2行表示向けのリストを作成し返す
        /// </summary>
        /// <param name="minDispNo">範囲(最小)</param>
        /// <param name="maxDispNo">範囲(最大)</param>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewSplitByTwoRec(int minDispNo, int maxDispNo)
        {
            var result = new List<VmUchiwakeView>();

            var FilterdSingleList = getUchiwakeInfListByDispNo(minDispNo, maxDispNo);

            foreach (var meisai in FilterdSingleList)
            {
                // In the two-row layout one breakdown row can give more than one view row, so the
                // whole sequence is appended.
                result.AddRange(createUchiwakeViewByTwoRec(meisai));
            }

            return result;

        }

        /// <summary>
        /// 引数で指定された親明細を元に、内訳明細を単項目向け明細リストを作成し返す
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">内訳範囲（最小）</param>
        /// <param name="maxDispNo">内訳範囲（最大）</param>
        /// <returns></returns>
        private IEnumerable<VmMeisaiView> createMeisaiViewSplitBySingle(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo)
        {
            // Each call builds a new WsMeisaiData from the current MeisaiData lists, so the
            // overload gets line items, details, tekiyo entries and DALRIVO biko entries in one
            // object.
            WsMeisaiData wsMeisai = new WsMeisaiData();
            wsMeisai.MeisaiList = MeisaiData.MeisaiList;
            wsMeisai.MeisaiDetailList = MeisaiData.MeisaiDetailList;
            wsMeisai.MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList;
            wsMeisai.MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko;

            // Passes oyaMeisai and the chunk bounds unchanged to the overload that takes the
            // wrapped data; that overload's result is the chunk's result in GetMeisaiView.
            return CreateMeisaiViewSplitBySingle(oyaMeisai, minDispNo, maxDispNo, wsMeisai);
        }

        /// <summary>
        /// 引数で指定された親明細を元に、内訳明細を摘要表示向け明細リストを作成し返す
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">内訳範囲（最小）</param>
        /// <param name="maxDispNo">内訳範囲（最大）</param>
        /// <returns></returns>
        private IEnumerable<VmMeisaiView> createMeisaiViewSplitByTekiyo(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo)
        {
            WsMeisaiData wsMeisai = new WsMeisaiData();
            wsMeisai.MeisaiList = MeisaiData.MeisaiList;
            wsMeisai.MeisaiDetailList = MeisaiData.MeisaiDetailList;
            wsMeisai.MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList;
            wsMeisai.MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko;
            // Same wrapping as the single variant, handed to the Tekiyo overload together with the
            // chunk bounds.
            return CreateMeisaiViewSplitByTekiyo(oyaMeisai, minDispNo, maxDispNo, wsMeisai);
        }

        /// <summary>
        /// 引数で指定された親明細を元に、内訳明細を複合表示向け明細リストを作成し返す
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">内訳範囲（最小）</param>
        /// <param name="maxDispNo">内訳範囲（最大）</param>
        /// <returns></returns>
        private IEnumerable<VmMeisaiView> createMeisaiViewSplitByMulti(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo)
        {
            WsMeisaiData wsMeisai = new WsMeisaiData();
            wsMeisai.MeisaiList = MeisaiData.MeisaiList;
            wsMeisai.MeisaiDetailList = MeisaiData.MeisaiDetailList;
            wsMeisai.MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList;
            wsMeisai.MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko;


            // Same wrapping as the single variant, handed to the combined-layout overload together
            // with the chunk bounds.
            return CreateMeisaiViewSplitByMulti(oyaMeisai, minDispNo, maxDispNo, wsMeisai);
        }

        /// <summary>
        /// 引数で指定された親明細を元に、内訳明細を摘要2行表示向け明細リストを作成し返す
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">内訳範囲（最小）</param>
        /// <param name="maxDispNo">内訳範囲（最大）</param>
        /// <returns></returns>
        private IEnumerable<VmMeisaiView> createMeisaiViewSplitByTwoRec(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo)
        {
            WsMeisaiData wsMeisai = new WsMeisaiData();
            wsMeisai.MeisaiList = MeisaiData.MeisaiList;
            wsMeisai.MeisaiDetailList = MeisaiData.MeisaiDetailList;
            wsMeisai.MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList;
            wsMeisai.MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko;
            // Same wrapping as the single variant, handed to the two-row overload together with
            // the chunk bounds.
            return CreateMeisaiViewSplitByTwoRec(oyaMeisai, minDispNo, maxDispNo,wsMeisai);
        }
        #endregion

    }
}
