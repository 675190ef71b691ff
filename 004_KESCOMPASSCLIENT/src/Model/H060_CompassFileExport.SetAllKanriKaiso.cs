/*
 * Renumbers the sixteen hierarchy columns KAISO_NO1 to KAISO_NO16 of the COMPASS export work rows
 * so that each column holds gap-free numbers starting at 1, and sets OUTPUTNO from the renumbered
 * columns. Levels are handled in order from 1 to 16, and each level takes the same three steps.
 * First it collects the distinct non-zero values of that column and ranks them in ascending order.
 * Then it writes each rank plus one back into every row of setData that carries that value. Rows
 * are changed in place and setData is enumerated again for every step, so it must yield the same
 * objects each time.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Excel補足情報COMPASSファイル出力APIのModelクラス。
    /// </summary>
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        /// <summary>
        /// CSVデータに開始階層番号を設定する。
        /// </summary>
        /// <param name="setData">補足情報キーに紐づくデータリスト</param>
        private void setAllKanriKaiso(IEnumerable<DObjCompassFileWorkDT> setData)
        {
            // 入力属性がPか判定
            var sortData = setData
                                  .Where(x => (x.KAISO_NO1 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO1 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO1);

            // The filter above keeps rows where KAISO_NO1 is not zero and either commentPGyoOugFlg
            // is anything but false or NYURYOKU_ZOKUSEI is not "P". GroupBy keeps keys in the
            // order it meets them, which after OrderBy is ascending, so the Select index is each
            // distinct value's zero-based rank. For values 3, 3, 7 and 12 the pairs are (3, 0),
            // (7, 1) and (12, 2).
            var kaisoData = sortData
                .GroupBy(x => x.KAISO_NO1)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            // The query is deferred, but OrderBy and GroupBy read their whole input at the first
            // step of this loop, so the key list is fixed before any row is rewritten. When all
            // keys are positive, the ascending order also means a rewritten value, rank plus one,
            // is never above its own key and so below every later key. For example, 3→1, 7→2, 12→3
            // never create a 7 or 12 that a later group would match again.
            foreach (var item in kaisoData)
            {
                // The scan covers all of setData, not only the filtered rows, so a "P" row left
                // out of the key list is still renumbered when it shares a counted value. A value
                // found only on left-out rows keeps its old number. ToList supplies List.ForEach
                // and fixes the matching rows before any of them is changed.
                setData.Select(x => x).Where(x => x.KAISO_NO1 == item.kaisoNo)
                        .ToList()
                        .ForEach(x =>
                        {
                            // Rank plus one closes any gaps in the source values, so 3, 7 and 12
                            // become 1, 2 and 3, and zero stays zero because it never enters the
                            // key list.
                            x.KAISO_NO1 = item.kaisoIndex + 1;
                            // A zero in the next column makes this the row's last level, so
                            // OUTPUTNO takes this number. A row that goes deeper gets OUTPUTNO
                            // from a later pass instead, because the levels run in order.
                            if (x.KAISO_NO2 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                        });
            }

            // Each level reads and rewrites only its own column, so the passes do not affect one
            // another's numbering. Their order matters only for OUTPUTNO, where the later pass
            // wins.
            var sortData2階層 = setData
                                  .Where(x => (x.KAISO_NO2 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO2 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO2);

            // An empty setData, or a column that is zero on every counted row, produces no groups
            // here, so the loop below does nothing.
            var kaisoData2階層 = sortData2階層
                .GroupBy(x => x.KAISO_NO2)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            // This runs only after level 1's loop has finished, so rows seen here already carry
            // their new KAISO_NO1 values.
            foreach (var item in kaisoData2階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO2 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 // Ranks are taken over the whole set rather than restarted under
                                 // each parent. A level-2 value 10 under two different level-1
                                 // values becomes the same number in both, and level-2 values 4
                                 // and 10 anywhere become 1 and 2.
                                 x.KAISO_NO2 = item.kaisoIndex + 1;
                                 // Worked case with level-1 values 3, 7, 12 and level-2 values 4,
                                 // 10: the row (12, 4, 0) skips OUTPUTNO at level 1 because
                                 // KAISO_NO2 is 4, then gets OUTPUTNO 1 here. The row (12, 0) got
                                 // OUTPUTNO 3 at level 1.
                                 if (x.KAISO_NO3 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            // From level 3 to level 15 the block repeats with the column index moved by one. A
            // change to the filter or to the OUTPUTNO rule has to be copied to every level to keep
            // them alike.
            var sortData3階層 = setData
                                  .Where(x => (x.KAISO_NO3 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO3 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO3);

            var kaisoData3階層 = sortData3階層
                .GroupBy(x => x.KAISO_NO3)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData3階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO3 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 x.KAISO_NO3 = item.kaisoIndex + 1;
                                 // A row with a zero level followed by a non-zero one, such as (5,
                                 // 0, 9, 0), first gets OUTPUTNO from level 1 and then has it
                                 // replaced here by level 3's number. Each pass checks only the
                                 // column right after its own.
                                 if (x.KAISO_NO4 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData4階層 = setData
                                  .Where(x => (x.KAISO_NO4 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO4 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO4);

            var kaisoData4階層 = sortData4階層
                .GroupBy(x => x.KAISO_NO4)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData4階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO4 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 x.KAISO_NO4 = item.kaisoIndex + 1;
                                 // A row whose level-4 value is not in the key list keeps whatever
                                 // OUTPUTNO an earlier level gave it.
                                 if (x.KAISO_NO5 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData5階層 = setData
                                  .Where(x => (x.KAISO_NO5 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO5 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO5);

            var kaisoData5階層 = sortData5階層
                .GroupBy(x => x.KAISO_NO5)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData5階層)
            {
                // Each group starts a full scan of setData, so a level with g distinct values
                // makes g passes over the rows.
                setData.Select(x => x).Where(x => x.KAISO_NO5 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 x.KAISO_NO5 = item.kaisoIndex + 1;
                                 if (x.KAISO_NO6 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData6階層 = setData
                                  .Where(x => (x.KAISO_NO6 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO6 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO6);

            var kaisoData6階層 = sortData6階層
                .GroupBy(x => x.KAISO_NO6)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData6階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO6 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 x.KAISO_NO6 = item.kaisoIndex + 1;
                                 // The test always looks one column ahead, so OUTPUTNO depends on
                                 // the row's next column being exactly zero, not on any deeper
                                 // columns.
                                 if (x.KAISO_NO7 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData7階層 = setData
                                  .Where(x => (x.KAISO_NO7 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO7 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO7);

            var kaisoData7階層 = sortData7階層
                .GroupBy(x => x.KAISO_NO7)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData7階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO7 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 x.KAISO_NO7 = item.kaisoIndex + 1;
                                 if (x.KAISO_NO8 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData8階層 = setData
                                  .Where(x => (x.KAISO_NO8 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO8 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO8);

            var kaisoData8階層 = sortData8階層
                .GroupBy(x => x.KAISO_NO8)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData8階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO8 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 // Keys already rewritten for this column are below every
                                 // remaining key only when the keys are positive. The ascending
                                 // order is what makes this loop's rewrites safe to do one group
                                 // at a time.
                                 x.KAISO_NO8 = item.kaisoIndex + 1;
                                 if (x.KAISO_NO9 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData9階層 = setData
                                  .Where(x => (x.KAISO_NO9 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO9 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO9);

            var kaisoData9階層 = sortData9階層
                .GroupBy(x => x.KAISO_NO9)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData9階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO9 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 x.KAISO_NO9 = item.kaisoIndex + 1;
                                 if (x.KAISO_NO10 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData10階層 = setData
                                  .Where(x => (x.KAISO_NO10 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO10 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO10);

            var kaisoData10階層 = sortData10階層
                .GroupBy(x => x.KAISO_NO10)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData10階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO10 == item.kaisoNo)
                             .ToList()
                             .ForEach(x =>
                             {
                                 // The same ranking rule holds at every depth: the smallest
                                 // counted value becomes 1 and each following distinct value is
                                 // one higher.
                                 x.KAISO_NO10 = item.kaisoIndex + 1;
                                 if (x.KAISO_NO11 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                             });
            }

            var sortData11階層 = setData
                                  .Where(x => (x.KAISO_NO11 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO11 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO11);

            var kaisoData11階層 = sortData11階層
                .GroupBy(x => x.KAISO_NO11)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData11階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO11 == item.kaisoNo)
                              .ToList()
                              .ForEach(x =>
                              {
                                  x.KAISO_NO11 = item.kaisoIndex + 1;
                                  if (x.KAISO_NO12 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                              });
            }

            var sortData12階層 = setData
                                  .Where(x => (x.KAISO_NO12 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO12 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO12);

            var kaisoData12階層 = sortData12階層
                .GroupBy(x => x.KAISO_NO12)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData12階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO12 == item.kaisoNo)
                              .ToList()
                              .ForEach(x =>
                              {
                                  x.KAISO_NO12 = item.kaisoIndex + 1;
                                  if (x.KAISO_NO13 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                              });
            }

            var sortData13階層 = setData
                                  .Where(x => (x.KAISO_NO13 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO13 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO13);

            var kaisoData13階層 = sortData13階層
                .GroupBy(x => x.KAISO_NO13)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData13階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO13 == item.kaisoNo)
                              .ToList()
                              .ForEach(x =>
                              {
                                  x.KAISO_NO13 = item.kaisoIndex + 1;
                                  if (x.KAISO_NO14 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                              });
            }

            var sortData14階層 = setData
                                  .Where(x => (x.KAISO_NO14 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO14 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO14);

            var kaisoData14階層 = sortData14階層
                .GroupBy(x => x.KAISO_NO14)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData14階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO14 == item.kaisoNo)
                              .ToList()
                              .ForEach(x =>
                              {
                                  x.KAISO_NO14 = item.kaisoIndex + 1;
                                  if (x.KAISO_NO15 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                              });
            }

            var sortData15階層 = setData
                                  .Where(x => (x.KAISO_NO15 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO15 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO15);

            var kaisoData15階層 = sortData15階層
                .GroupBy(x => x.KAISO_NO15)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData15階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO15 == item.kaisoNo)
                              .ToList()
                              .ForEach(x =>
                              {
                                  x.KAISO_NO15 = item.kaisoIndex + 1;
                                  if (x.KAISO_NO16 == 0) { x.OUTPUTNO = item.kaisoIndex + 1; }
                              });
            }

            // Level 16 is the deepest column handled, so its block has no next column to test.
            var sortData16階層 = setData
                                  .Where(x => (x.KAISO_NO16 != 0 && commentPGyoOugFlg != false)
                                 || (x.KAISO_NO16 != 0 && x.NYURYOKU_ZOKUSEI != "P"))
                                  .OrderBy(x => x.KAISO_NO16);

            var kaisoData16階層 = sortData16階層
                .GroupBy(x => x.KAISO_NO16)
                .Select((kaiso, index) => new
                {
                    kaisoNo = kaiso.Key,
                    kaisoIndex = index
                });

            foreach (var item in kaisoData16階層)
            {
                setData.Select(x => x).Where(x => x.KAISO_NO16 == item.kaisoNo)
                              .ToList()
                              .ForEach(x =>
                              {
                                  x.KAISO_NO16 = item.kaisoIndex + 1;
                                  // Every row matched at level 16 gets OUTPUTNO unconditionally,
                                  // replacing any value set by levels 1 to 15.
                                  x.OUTPUTNO = item.kaisoIndex + 1;
                              });
            }
        }
    }

}
