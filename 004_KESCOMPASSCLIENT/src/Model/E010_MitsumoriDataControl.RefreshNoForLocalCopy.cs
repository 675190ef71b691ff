/*
 * Rebuilds grid rows after a local copy adds items. The given management numbers are split into
 * chunks of SPLIT_ROW_COUNT, and each chunk becomes a display-order range taken from the DISP_NO
 * of its first and last records. One task per chunk builds view rows for that range, using the
 * builder that matches the panel's current view type. All tasks are started and awaited together,
 * and their rows are inserted in chunk order into UchiwakeView or MeisaiView from the given index.
 * The detail variant also passes the parent detail record to its builders and suspends the panel's
 * row-add handling while inserting.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;


/// <summary>
/// K_ESCOMPASS_CLIENT.Model
/// </summary>
namespace K_ESCOMPASS_CLIENT.Model
{
	/// <summary>
	/// 積もりデータ操作用クラス
	/// </summary>
	public partial class E010_MitsumoriDataControl
	{
		/// <summary>
		/// 積もり系-内訳明細更新(ローカルコピー時(追加)に内訳表示順を算出(内訳管理NO指定無))
		/// </summary>
		/// <param name="insIdx"></param>
		/// <param name="kanriNoList"></param>
		public void RefreshUchiwakeNoForLocalCopy(int insIdx, IEnumerable<long?> kanriNoList)
		{
            // 登録数
            int cnt = kanriNoList.Count() / this.SPLIT_ROW_COUNT;
            // Ceiling division: with SPLIT_ROW_COUNT at 100 and 250 numbers, cnt is 2 and then
            // becomes 3. An empty list gives cnt 0, so no tasks are built and nothing is inserted.
            if (kanriNoList.Count() % this.SPLIT_ROW_COUNT > 0)
            {
                cnt += 1;
            }

            // 引数のリストをDictionary化
            Dictionary<int, long?> kanriDict = kanriNoList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

            int[][] dispNoList;

            dispNoList = new int[cnt][];
            for (int i = 0; i < cnt; i++)
            {
                // Chunk i holds the entries whose position divided by SPLIT_ROW_COUNT equals i.
                // With 100 per chunk, positions 100 to 199 form chunk 1, and entries keep the
                // caller's order.
                var list = kanriDict.Where(n => n.Key / (this.SPLIT_ROW_COUNT) == i).ToArray();

                long? kanriNo = null;
                UdtIOUchiwakeInf n1udtIOUchiwake;
                if (list != null)
                {
                    dispNoList[i] = new int[2];
                    if (list.Count() != 0)
                    {   // 登録分がある場合

                        // DISP_NO
                        if (list.Count() == 1)
                        {
                            // 内訳管理NOに紐づく内訳NO,DISP_NO を取得
                            kanriNo = list.First().Value;
                            // The lookup is given kanriNo.Value, so a null number in the list
                            // throws InvalidOperationException here.
                            n1udtIOUchiwake = this.getUchiwakeKihon(kanriNo.Value);
                            // 上下関係ないパターン
                            dispNoList[i][0] = n1udtIOUchiwake.DISP_NO.Value;
                            // A single record at DISP_NO 5 gives the range 5 and 6.
                            dispNoList[i][1] = n1udtIOUchiwake.DISP_NO.Value + 1;
                        }
                        else
                        {
                            // 内訳管理NOに紐づく内訳NO,DISP_NO を取得
                            kanriNo = list.First().Value;
                            n1udtIOUchiwake = this.getUchiwakeKihon(kanriNo.Value);

                            // 上
                            dispNoList[i][0] = n1udtIOUchiwake.DISP_NO.Value;
                            // 内訳管理NOに紐づく内訳NO,DISP_NO を取得（最後の要素）
                            kanriNo = list.Last().Value;
                            // The range runs from the first record's DISP_NO to the last record's
                            // DISP_NO plus one, so a first record at 10 and a last at 24 give 10
                            // and 25.
                            n1udtIOUchiwake = this.getUchiwakeKihon(kanriNo.Value);
                            // 下
                            dispNoList[i][1] = n1udtIOUchiwake.DISP_NO.Value + 1;
                        }
                    }
                }
            }

            // 残り行数分を単品ビューモデル作成処理で作成
            var task = new ArrayList();
            // Tasks are only created here, not started, and each lambda captures its own dispNo
            // element from the foreach. If ViewType matches none of the four cases, the list stays
            // empty and nothing is inserted.
            switch (Panel.ViewModel.ViewType)
			{
				case (int)E010_MitsumoriVM.VIEW_TYPE.TAN:
					foreach(var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmUchiwakeView>>(() => createUchiwakeViewSplitBySingle(dispNo[0], dispNo[1])));
                    }
					break;
				case (int)E010_MitsumoriVM.VIEW_TYPE.TEKIYO:
					foreach (var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmUchiwakeView>>(() => createUchiwakeViewSplitByTekiyo(dispNo[0], dispNo[1])));
                    }
					break;
				case (int)E010_MitsumoriVM.VIEW_TYPE.MULTI:
					foreach (var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmUchiwakeView>>(() => createUchiwakeViewSplitByMulti(dispNo[0], dispNo[1])));
                    }
					break;
				case (int)E010_MitsumoriVM.VIEW_TYPE.FURIWAKE:
					foreach (var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmUchiwakeView>>(() => createUchiwakeViewSplitByTwoRec(dispNo[0], dispNo[1])));
                    }
					break;
			}


            // ArrayList.ToArray(Type) builds a typed array, so the tasks can be passed to
            // Task.WaitAll and their Result read without casts.
            Task<IEnumerable<VmUchiwakeView>>[] taskCore = (Task<IEnumerable<VmUchiwakeView>>[])task.ToArray(typeof(Task<IEnumerable<VmUchiwakeView>>));
            // タスクを開始
            foreach (var aTask in taskCore)
            {
                // Every task is started before the wait, so the chunks can build concurrently.
                aTask.Start();
            }
            
            // 金額・重量再計算のメソッドが非同期メソッドの場合に待つことが必要。
            Task.WaitAll(taskCore);

            // 処理結果を展開
            {
                var list = new List<VmUchiwakeView>();
                foreach(var aTask in taskCore)
                {
                    // Results are appended in chunk order, not completion order, so the rows
                    // follow the caller's order. If any task faulted, WaitAll has already thrown
                    // an AggregateException and nothing is inserted.
                    list.AddRange(aTask.Result);
                }

  			    var tmpUchiwake = new ObservableCollection<VmUchiwakeView>(list);
                {
                    for (int i = 0; i < tmpUchiwake.Count(); i++)
                    {
                        // Each row goes at insIdx + i, so the whole block lands contiguously
                        // starting at insIdx and pushes existing rows down.
                        this.UchiwakeView.Insert(insIdx + i, tmpUchiwake[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 積もり系-明細データ更新(ローカルコピー時(追加)に内訳表示順を算出(明細管理NO指定無))
        /// </summary>
        /// <param name="insIdx"></param>
        /// <param name="kanriNoList"></param>
        public void RefreshMeisaiNoForLocalCopy(int insIdx, IEnumerable<long?> kanriNoList)
        {
            // 登録数
            int cnt = kanriNoList.Count() / this.SPLIT_ROW_COUNT;
            // Same ceiling division as the breakdown version: each chunk holds at most
            // SPLIT_ROW_COUNT numbers.
            if (kanriNoList.Count() % this.SPLIT_ROW_COUNT > 0)
            {
                cnt += 1;
            }

            // 引数のリストをDictionary化
            Dictionary<int, long?> kanriDict = kanriNoList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

            int[][] dispNoList = new int[cnt][];
            for (int i = 0; i < cnt; i++)
            {
                // Chunk i collects positions i*SPLIT_ROW_COUNT up to (i+1)*SPLIT_ROW_COUNT-1 in
                // the caller's order.
                var list = kanriDict.Where(n => n.Key / (this.SPLIT_ROW_COUNT) == i).ToArray();

                long? kanriNo = null;
                UdtIOMeisaiInf n1udtIOMeisai;

                if (list != null)
                {
                    dispNoList[i] = new int[2];
                    if (list.Count() != 0)
                    {   // 登録分がある場合

                        // DISP_NO
                        if (list.Count() == 1)
                        {
                            // 内訳管理NOに紐づく内訳NO,DISP_NO を取得
                            kanriNo = list.First().Value;
                            // A null management number throws here because .Value is read before
                            // the lookup.
                            n1udtIOMeisai = this.getMeisaiKihon(kanriNo.Value);
                            // 上下関係ないパターン
                            dispNoList[i][0] = n1udtIOMeisai.DISP_NO.Value;
                            // One record at DISP_NO 7 yields the range 7 and 8.
                            dispNoList[i][1] = n1udtIOMeisai.DISP_NO.Value + 1;
                        }
                        else
                        {
                            // 内訳管理NOに紐づく内訳NO,DISP_NO を取得
                            kanriNo = list.First().Value;
                            n1udtIOMeisai = this.getMeisaiKihon(kanriNo.Value);

                            // 上
                            dispNoList[i][0] = n1udtIOMeisai.DISP_NO.Value;
                            // 内訳管理NOに紐づく内訳NO,DISP_NO を取得（最後の要素）
                            kanriNo = list.Last().Value;
                            // The last record's DISP_NO plus one closes the range, so first 3 and
                            // last 12 give 3 and 13.
                            n1udtIOMeisai = this.getMeisaiKihon(kanriNo.Value);
                            // 下
                            dispNoList[i][1] = n1udtIOMeisai.DISP_NO.Value + 1;
                        }
                    }
                }
            }

            //親明細情報
            UdtIOMeisaiInf oyaMeisai = null;
            {
                // OyaMeisaiNo takes priority over OyaKariMeisaiNo. If both are null, oyaMeisai
                // stays null and null is passed to every builder.
                long? no = Panel.OyaMeisaiNo ?? Panel.OyaKariMeisaiNo;
                if (no != null)
                {
                    //親明細情報
                    oyaMeisai = this.getMeisaiKihon((long)no);
                }
            }

            // 残り行数分を単品ビューモデル作成処理で作成
            var task = new ArrayList();
            // As in the breakdown version, tasks are created unstarted, one per chunk, and an
            // unmatched ViewType leaves the list empty.
            switch (Panel.ViewModel.ViewType)
			{
				case (int)E010_MitsumoriVM.VIEW_TYPE.TAN:
					foreach(var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitBySingle(oyaMeisai, dispNo[0], dispNo[1])));                        
                    }
					break;
				case (int)E010_MitsumoriVM.VIEW_TYPE.TEKIYO:
					foreach (var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitByTekiyo(oyaMeisai, dispNo[0], dispNo[1])));
                    }
					break;
				case (int)E010_MitsumoriVM.VIEW_TYPE.MULTI:
					foreach (var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitByMulti(oyaMeisai, dispNo[0], dispNo[1])));
                    }
					break;
				case (int)E010_MitsumoriVM.VIEW_TYPE.FURIWAKE:
					foreach (var dispNo in dispNoList)
					{
                        //DoWorkにてTACT化
                        task.Add(new Task<IEnumerable<VmMeisaiView>>(() => createMeisaiViewSplitByTwoRec(oyaMeisai, dispNo[0], dispNo[1])));
                    }
					break;
			}


            Task<IEnumerable<VmMeisaiView>>[] taskCore = (Task<IEnumerable<VmMeisaiView>>[])task.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
            // タスクを開始
            foreach (var aTask in taskCore)
            {
                // All tasks start before WaitAll so the chunks can run in parallel.
                aTask.Start();
            }

            // 金額・重量再計算のメソッドが非同期メソッドの場合に待つことが必要。
            Task.WaitAll(taskCore);

            // 処理結果を展開
            {
                var list = new List<VmMeisaiView>();
                foreach (var aTask in taskCore)
                {
                    // Concatenating in taskCore order keeps chunk order regardless of which task
                    // finished first.
                    list.AddRange(aTask.Result);
                }

                var tmpMeisai = new ObservableCollection<VmMeisaiView>(list);
                {
                    try
                    {
                        // Row-add handling on the panel is suspended for the bulk insert and
                        // restored in the finally block, even if Insert or styling throws.
                        this.Panel.IsSuspendRowAddAction = true;
                        for (int i = 0; i < tmpMeisai.Count(); i++)
                        {
                            this.MeisaiView.Insert(insIdx + i, tmpMeisai[i]);
                        }
                        // Styling is applied once for the whole inserted block, starting at insIdx
                        // and covering tmpMeisai.Count() rows, after every row is in place.
                        this.Panel.SetSpreadStyleMeisai(insIdx, tmpMeisai.Count());
                    }
                    finally
                    {
                        this.Panel.IsSuspendRowAddAction = false;
                    }
                }
            }
        }
    }
}
