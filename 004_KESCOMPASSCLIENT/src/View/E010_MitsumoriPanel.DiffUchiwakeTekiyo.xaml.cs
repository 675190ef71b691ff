/*
 * Works out which remark (摘要) rows need writing back by comparing the remarks on screen with the
 * baseline held in originalUchiwakeTekiyo. diffUchiwakeTekiyo splits the breakdown rows that are
 * not marked "D" or "GD" into blocks of 100. It runs selectUpdateTekList on each block as a
 * separate task and merges the results once every task has finished. For new rows all remarks are
 * returned; for other rows only remarks of details that differ from the baseline are returned, or
 * a deletion marker when all were removed. The baseline must be set before the diff runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// outline : 見積詳細集計画面
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>参照中の内訳書摘要型配列</summary>
        private IEnumerable<UdtIOUchiwakeTekiyo> originalUchiwakeTekiyo { get; set; }

        /// <summary>
        /// outline : 内訳書摘要の差分取得を行う
        /// </summary>
        /// <returns>更新対象の内訳書摘要</returns>
        private IEnumerable<UdtIOUchiwakeTekiyo> diffUchiwakeTekiyo()
        {
            var task = new List<Task<IEnumerable<UdtIOUchiwakeTekiyo>>>();

            //INSERT,UPDATE対象データを取得
            var udtInfList = UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != "D" && A.UPDATE_CD != "GD").ToArray();

            // The loop has no bound of its own and ends when a block comes out empty; for example,
            // 250 rows give blocks 0–99, 100–199 and 200–249, and the fourth pass (min 300)
            // selects nothing and breaks, so three tasks are made.
            for (int i = 0; true; i++)
            {
                int min = 100 * i;
                int max = min + 100;

                //このタスクが担当する明細
                var selectInfList = udtInfList.Select((n, index) => new { index, n }).Where(A => A.index >= min && A.index < max).Select(A => A.n).ToArray();

                // With no rows at all, the first pass breaks, no task exists, and an empty list is
                // returned.
                if (selectInfList.Count() == 0)
                {
                    break;
                }

                // Tasks are created unstarted so every block is queued before any begins; each
                // lambda captures that pass's own selectInfList.
                task.Add(new Task<IEnumerable<UdtIOUchiwakeTekiyo>>(
                    () =>
                    {
                        return selectUpdateTekList(selectInfList);
                    }
                ));
            }

            //タスク開始
            var T_task = task.ToArray();
            foreach (var k_task in T_task)
            {
                k_task.Start();
            }

            //全タスク完了を待機
            Task.WaitAll(T_task);

            var updTekList = new List<UdtIOUchiwakeTekiyo>();
            //取得結果をマージ
            foreach (var k_task in T_task)
            {
                if (k_task.Result != null)
                {
                    updTekList.AddRange(k_task.Result);
                }
            }
            //差分取得済みデータに対してINSERT,UPDATE設定を行う
            Parallel.ForEach(updTekList, udtTekiyo =>
            {
                // Every merged row except deletion markers is set to "I", so remarks of both new
                // and changed details are written as inserts.
                if(udtTekiyo.UPDATE_CD != "D")
                {
                    udtTekiyo.UPDATE_CD = "I";
                }
            });
            return updTekList.ToList();
        }

        /// <summary>
        /// outline : 明細取得を行う
        /// </summary>
        /// <param name="udtInfList">内訳情報型</param>
        /// <returns>更新対象の内訳書摘要</returns>
        private IEnumerable<UdtIOUchiwakeTekiyo> selectUpdateTekList(IEnumerable<UdtIOUchiwakeInf> udtInfList)
        {
            var updTekList = new List<UdtIOUchiwakeTekiyo>();
            long? no = null;

            foreach (var udtInf in udtInfList)
            {
                // A row with no confirmed number falls back to its provisional number. That value
                // is the key for matching remarks and for the TekiyoUpdateNoList lookup, and only
                // new rows or listed rows are examined.
                no = udtInf.UCHIWAKE_NO != null ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;

                //追加行または摘要更新対象の場合
                if (udtInf.UPDATE_CD == "I" ||
                    MitsumoriCalc.TekiyoUpdateNoList.Contains(no))
                {
                    //指定の内訳情報に属する内訳明細取得
                    var udtDetailList = DataControl.GetUchiwakeDetailList(udtInf);
                    //参照中の摘要取得
                    var dispUdtTekiyoList = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == no && A.MOTO_TEI_KBN == udtInf.MOTO_TEI_KBN).ToArray();
                    //DBから再取得した摘要取得
                    var orgUdtTekiyoList = originalUchiwakeTekiyo.Where(A => A.UCHIWAKE_NO == no && A.MOTO_TEI_KBN == udtInf.MOTO_TEI_KBN).ToArray();

                    foreach (var udtDetail in udtDetailList)
                    {
                        //指定の明細に属する摘要を取得
                        var udtTekiyoList = dispUdtTekiyoList.Where(A => A.BUKEN_ID == udtDetail.BUKEN_ID).ToArray();

                        //追加行の場合
                        if (udtInf.UPDATE_CD == "I")
                        {
                            updTekList.AddRange(udtTekiyoList);
                        }
                        //更新行の場合
                        else
                        {
                            // Baseline remarks of the same detail, matched like the displayed ones
                            // by number, MOTO_TEI_KBN and BUKEN_ID.
                            var orgUchiwakeTekiyo = orgUdtTekiyoList.Where(A => A.BUKEN_ID == udtDetail.BUKEN_ID).ToArray();

                            //参照中とDBの摘要の数が異なる場合
                            if (udtTekiyoList.Count() != orgUchiwakeTekiyo.Count())
                            {
                                //摘要が存在しない場合
                                if (udtTekiyoList.Count() == 0)
                                {
                                    //削除用のデータを作成
                                    var r = new UdtIOUchiwakeTekiyo();
                                    // When every remark of a detail was removed on screen, a
                                    // marker carrying only the detail's keys and UPDATE_CD "D"
                                    // stands for deleting them.
                                    r.UPDATE_CD = "D";
                                    r.BUKEN_NO = udtDetail.BUKEN_NO;
                                    r.UCHIWAKE_NO = udtDetail.UCHIWAKE_NO;
                                    r.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                                    updTekList.Add(r);
                                }
                                else
                                {
                                    updTekList.AddRange(udtTekiyoList);
                                }
                            }
                            else
                            {
                                // Counts pairs of displayed and baseline remarks that are equal in
                                // area, row, column, index, text and amount. For example, 3
                                // displayed and 3 baseline remarks with 2 matches give 2, which is
                                // not 3, so all 3 displayed remarks are sent again; a full match
                                // skips the detail.
                                var difCount = udtTekiyoList.SelectMany(A => orgUchiwakeTekiyo.Where(B => A.AREA_KBN == B.AREA_KBN && A.AREA_ROW == B.AREA_ROW && A.AREA_COL == B.AREA_COL && A.TEKIYO_INDEX == B.TEKIYO_INDEX && A.TEKIYO == B.TEKIYO && A.TEKIYO_KINGAKU == B.TEKIYO_KINGAKU), (A, B) => new { A, B }).Where(a => a.B != null).Select(a => a.A).Count();

                                //参照中とDBの摘要が同じ場合は処理スキップ
                                if (difCount != orgUchiwakeTekiyo.Count()) updTekList.AddRange(udtTekiyoList);
                            }
                        }
                    }
                }
            }
            return updTekList;
        }
    }
}
