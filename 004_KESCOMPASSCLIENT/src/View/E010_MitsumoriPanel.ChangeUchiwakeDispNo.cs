/*
 * Renumbers and moves uchiwake rows around an insertion row in the panel's spread grid, and copies
 * meisai rows into it. ChangeUchiwakeDispNo finds the grid rows of the given records and rewrites
 * DISP_NO so those records sit at the insertion point while the rows they pass over shift to the
 * other side, then rebuilds the grid. Each asynchronous method sets a wait cursor and awaits the
 * earlier run of its own stored task. It then stores a new CancellationTokenSource in a field,
 * creates and starts a new task, and waits for it before restoring the arrow cursor. The uchiwake
 * move task passes the records of the affected view range through DataControl.SetUchiwakeKihon
 * twice, keeps ViewModel.AllUchiwakeList and OyaUchiwakeInf in step, and hands before and after
 * view snapshots to EditSpreadRow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;


using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Input;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using K_BH_CLIENT.View;
using System.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Moves the records in kihonList to the active spread row by rewriting DISP_NO values,
        /// then rebuilds the grid. It returns false without renumbering when the active row lies
        /// inside the span the matched rows already occupy. kihonList is enumerated several times,
        /// and its own order decides the order of the moved rows.
        /// </summary>
        public bool ChangeUchiwakeDispNo(IEnumerable<UdtIOUchiwakeInf> kihonList)
        {            
            // 挿入開始レコードインデックス（1～n、1始まり）
            int insIdx = spread.ActiveRowIndex;
            // 挿入開始レコードのDISP_NO
             DataControl.GetUchiwakeDispNoByActiveRow(insIdx);
            // 挿入行の表示すべきな子行数
            var activeEdaban = DataControl.GetMainRowEdaban();
            // 挿入対象行のスプレッド行番号対応表
            var rowMap = UchiwakeView.Select((n, index) => new { index, n })
                                     .ToDictionary(n => n.index, n => n.n)
                                     .SelectMany(A => kihonList.Where(C => A.Value.KanriNo == (C.UCHIWAKE_NO == null ? C.KARI_UCHIWAKE_NO : C.UCHIWAKE_NO)),
                                                 (A, B) => new { A, B })
                                     .Where(A => A.A.Value.KanriRowState == "D" && A.A.Value.KanriRowType != "T" &&
                                                 A.A.Value.KanriRowEdaban == activeEdaban)
                                     .Select(A => A.A.Key)
                                     .ToList();
            // rowMap holds the indexes of UchiwakeView rows whose KanriNo equals a record's
            // UCHIWAKE_NO (or KARI_UCHIWAKE_NO when UCHIWAKE_NO is null), limited to state "D",
            // type other than "T" and the main row's edaban. A row matched by several records
            // appears more than once, which leaves min and max unchanged. Min throws
            // InvalidOperationException when nothing matches.
            var min = rowMap.Min();
            var max = rowMap.Max();
            // Active row above the block, e.g. insIdx 2 with matched rows 5..7: the block moves up
            // and rows 2..4 are pushed below it.
            if (insIdx < min)
            {
                var moveRowBefList = DataControl.GetUchiwakeKihonByViewRange(insIdx, max, false);
                // Left outer join on UCHIWAKE_NO and KARI_UCHIWAKE_NO that keeps only the range's
                // records absent from kihonList, i.e. the rows being passed over, sorted by
                // current DISP_NO so their relative order survives.
                var moveRowNeedList = moveRowBefList.SelectMany(A => kihonList.Where(C => C.UCHIWAKE_NO == A.UCHIWAKE_NO &&
                                                                                              C.KARI_UCHIWAKE_NO == A.KARI_UCHIWAKE_NO)
                                                                               .DefaultIfEmpty(null),
                                                                (A, B) => new { A, B })
                                                        .Where(A => A.B == null)
                                                        .OrderBy(A => A.A.DISP_NO)
                                                        .Select(A => A.A)
                                                        .ToList();
                // Numbering starts at the DISP_NO of the insertion row. With dispNo 10, two moved
                // and three passed-over records, the moved ones get 10 and 11 and the others 12,
                // 13 and 14.
                var dispNo = DataControl.GetUchiwakeDispNoByActiveRow(insIdx);
                int cnt = 0;
                foreach (var move in kihonList)
                {
                    move.DISP_NO = dispNo + cnt;
                    cnt++;
                }
                foreach (var move in moveRowNeedList)
                {
                    move.DISP_NO = dispNo + cnt;
                    cnt++;
                }
            }
            else if (insIdx > max)
            {
                // Active row below the block: the range runs from the first matched row to the row
                // just above the insertion point. Numbering starts at row min's DISP_NO, so the
                // passed-over records come first; e.g. dispNo 5 with three passed-over and two
                // moved records gives 5, 6, 7 and then 8, 9.
                var moveRowBefList = DataControl.GetUchiwakeKihonByViewRange(min, insIdx - 1, false);
                var moveRowNeedList = moveRowBefList.SelectMany(A => kihonList.Where(C => C.UCHIWAKE_NO == A.UCHIWAKE_NO &&
                                                                                              C.KARI_UCHIWAKE_NO == A.KARI_UCHIWAKE_NO)
                                                                               .DefaultIfEmpty(null),
                                                                (A, B) => new { A, B })
                                                        .Where(A => A.B == null)
                                                        .OrderBy(A => A.A.DISP_NO)
                                                        .Select(A => A.A)
                                                        .ToList();
                var dispNo = DataControl.GetUchiwakeDispNoByActiveRow(min);
                int cnt = 0;
                foreach (var move in moveRowNeedList)
                {
                    move.DISP_NO = dispNo + cnt;
                    cnt++;
                }
                foreach (var move in kihonList)
                {
                    move.DISP_NO = dispNo + cnt;
                    cnt++;
                }
            }
            else
            {
                // Insertion row between min and max: the move is rejected with a message and no
                // DISP_NO is changed.
                MessageBox.Show(Win,Resource.Message.IE010_008,Resource.Display.DLG_MESSAGE,MessageBoxButton.OK,MessageBoxImage.Asterisk);
                return false;
            }
            rebuildSpreadData();
            return true;
        }

        /// <summary>
        /// Delegates entirely to DeleteOyaSelecteDOabAsync with the same arguments and returns true
        /// once that call completes.
        /// </summary>
        public async Task <bool>ChangeSpreadOyaUchiwakeAsync(int insIdx, IEnumerable<DObjUchiwakeRec> records)
        {
            await DeleteOyaSelecteDOabAsync(insIdx, records);

            return true;
        }

        /// <summary>
        /// Moves the given uchiwake records to spread row insIdx on a background task. Returns true
        /// whenever it completes, including when insIdx falls between min and max, where the task
        /// body does nothing.
        /// </summary>
        public async  Task<bool> MoveOtherBukenUchiwakeRowAsync(int insIdx , IEnumerable<DObjUchiwakeRec> records)
        {
            this.Cursor = Cursors.Wait;
            // Awaiting the previous task keeps runs from overlapping, since the task field and its
            // token source are replaced right after.
            await Task.WhenAll(new Task[] { MoveOtherBukenUchiwakeRowab });
            MoveOtherBukenUchiwakeRowabCTS = new CancellationTokenSource();
            var ctoken = MoveOtherBukenUchiwakeRowabCTS.Token;
            // The task is created unstarted with the token. A cancel through
            // MoveOtherBukenUchiwakeRowabCTS before Start leaves it canceled instead of run; the
            // body itself never checks the token.
            MoveOtherBukenUchiwakeRowab = new Task(() =>
            {
                // Indexes of UchiwakeView rows whose KanriNo equals any record's GetUchiwakeNo();
                // IndexOf gives each row's first position. Min throws when no row matches.
                var foundRow = this.UchiwakeView.Where(A => records.Where(C => C.GetUchiwakeNo() == A.KanriNo).Count() != 0)
                                           .Select(A => this.UchiwakeView.IndexOf(A))
                                           .ToList();
                var min = foundRow.Min();
                var max = foundRow.Max();
                if (insIdx < min)
                {
                    var updateUchiwakeList = this.DataControl.GetUchiwakeKihonByViewRange(insIdx, max, false);
                    DObjUchiwakeRec result = null;
                    // pullDownBackup is seeded with the first record, or null when records is
                    // empty. It and result go by ref to every SetUchiwakeKihon call in both loops
                    // and are never reset between them, so state from the first pass carries into
                    // the second.
                    List<DObjUchiwakeRec> pullDownBackup = new List<DObjUchiwakeRec>();
                    pullDownBackup.Add(records.FirstOrDefault());
                    foreach (var rec in updateUchiwakeList) 
                    {
                        this.DataControl.SetUchiwakeKihon(rec, ref result, ref pullDownBackup);
                        // Adds rec to AllUchiwakeList only when no entry shares both UCHIWAKE_NO
                        // and KARI_UCHIWAKE_NO, so repeated passes never add the same pair twice.
                        // Every matching entry is then removed from OyaUchiwakeInf.
                        if (ViewModel.AllUchiwakeList.Where(A => A.UCHIWAKE_NO == rec.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO)
                            .DefaultIfEmpty(null).FirstOrDefault() == null)
                        {
                            this.ViewModel.AllUchiwakeList.Add(rec);
                        }
                        this.ViewModel.OyaUchiwakeInf
                            .RemoveAll(t => t.UCHIWAKE_NO == rec.UCHIWAKE_NO && t.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO);
                    }
                    // rowBef is taken after the first pass; the range is then fetched again so
                    // that rowAft reflects the records after that pass.
                    var rowBef = new ObservableCollection<VmUchiwakeView>(DataControl.GetUchiwakeViewByKihon(updateUchiwakeList));
                    updateUchiwakeList = new List<UdtIOUchiwakeInf>( DataControl.GetUchiwakeKihonByViewRange(insIdx, max, false));
                    foreach (var rec in updateUchiwakeList)
                    {
                        this.DataControl.SetUchiwakeKihon(rec, ref result, ref pullDownBackup);
                        if (ViewModel.AllUchiwakeList.Where(A => A.UCHIWAKE_NO == rec.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO)
                            .DefaultIfEmpty(null).FirstOrDefault() == null)
                        {
                            this.ViewModel.AllUchiwakeList.Add(rec);
                        }
                        this.ViewModel.OyaUchiwakeInf
                            .RemoveAll(t => t.UCHIWAKE_NO == rec.UCHIWAKE_NO && t.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO);
                    }
                    var rowAft = new ObservableCollection<VmUchiwakeView>(DataControl.GetUchiwakeViewByKihon(updateUchiwakeList));
                    // EditSpreadRow receives the moved records plus the after and before view
                    // rows; its return value is not used.
                    bool rowRemove = EditSpreadRow(new ReadOnlyObservableCollection<dynamic>(new ObservableCollection<dynamic>(records)), rowAft, rowBef);
                }
                else if (insIdx > max)
                {
                    var updateUchiwakeList = this.DataControl.GetUchiwakeKihonByViewRange(min, insIdx - 1, false);
                    DObjUchiwakeRec result = null;
                    List<DObjUchiwakeRec> pullDownBackup = new List<DObjUchiwakeRec>();
                    pullDownBackup.Add(records.FirstOrDefault());
                    foreach (var rec in updateUchiwakeList)
                    {
                        this.DataControl.SetUchiwakeKihon(rec, ref result, ref pullDownBackup);
                        if (ViewModel.AllUchiwakeList.Where(A => A.UCHIWAKE_NO == rec.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO)
                            .DefaultIfEmpty(null).FirstOrDefault() == null)
                        {
                            this.ViewModel.AllUchiwakeList.Add(rec);
                        }
                        this.ViewModel.OyaUchiwakeInf
                            .RemoveAll(t => t.UCHIWAKE_NO == rec.UCHIWAKE_NO && t.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO);
                    }
                    var rowBef = new ObservableCollection<VmUchiwakeView>(DataControl.GetUchiwakeViewByKihon(updateUchiwakeList));
                    // Here the first pass covered min..insIdx-1 but this re-fetch covers
                    // min..insIdx, one row further, so rowAft can hold one more row than rowBef.
                    updateUchiwakeList = new List<UdtIOUchiwakeInf>(DataControl.GetUchiwakeKihonByViewRange(min, insIdx, false));
                    foreach (var rec in updateUchiwakeList)
                    {
                        this.DataControl.SetUchiwakeKihon(rec, ref result, ref pullDownBackup);
                        if (ViewModel.AllUchiwakeList.Where(A => A.UCHIWAKE_NO == rec.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO)
                            .DefaultIfEmpty(null).FirstOrDefault() == null)
                        {
                            this.ViewModel.AllUchiwakeList.Add(rec);
                        }
                        this.ViewModel.OyaUchiwakeInf
                            .RemoveAll(t => t.UCHIWAKE_NO == rec.UCHIWAKE_NO && t.KARI_UCHIWAKE_NO == rec.KARI_UCHIWAKE_NO);
                    }
                    var rowAft = new ObservableCollection<VmUchiwakeView>(DataControl.GetUchiwakeViewByKihon(updateUchiwakeList));
                    bool rowRemove = EditSpreadRow(new ReadOnlyObservableCollection<dynamic>(new ObservableCollection<dynamic>(records)), rowAft, rowBef);
                }
            },ctoken);
            MoveOtherBukenUchiwakeRowab.Start();

            await Task.WhenAll(new Task[] { MoveOtherBukenUchiwakeRowab });
            this.Cursor = Cursors.Arrow;
            return true;
        }

        /// <summary>
        /// Copies meisai records into the spread at insIdx with the same wait-then-run task
        /// pattern, then optionally refreshes the meisai kind headers.
        /// </summary>
        public async Task<bool> CopySpreadMeisaiAsync(int insIdx, IEnumerable<DObjMeisaiRec> records, bool hasKaiData)
        {

            this.Cursor = Cursors.Wait;
            await Task.WhenAll(new Task[] { CopySpreadMeisaiab });
            CopySpreadMeisaiabCTS = new CancellationTokenSource();
            var ctoken = CopySpreadMeisaiabCTS.Token;
            CopySpreadMeisaiab = new Task(() => {
                // listOfSrc is the meisai view rows returned for insIdx. EditSpreadRow gets the
                // records, those rows and the current MeisaiView, and its result is ignored.
                var listOfSrc = DataControl.GetMeisaiKihonByViewIndex(insIdx);
                bool rowRemove = EditSpreadRow(new ReadOnlyObservableCollection<dynamic>(new ObservableCollection<dynamic>(records)), new ObservableCollection<VmMeisaiView>(listOfSrc), this.MeisaiView);
            }, ctoken);
            CopySpreadMeisaiab.Start();

            await Task.WhenAll(new Task[] { CopySpreadMeisaiab });
            // Only when hasKaiData is set are the row headers reloaded with the GC016 display and
            // value sets, and only after the copy task has finished.
            if (hasKaiData) await spread.Rows.ChangeHeaderMeisaiKindAsync(DataControl.GetMeisaiKindDisplaySetFromGc016(), DataControl.GetMeisaiKindValueSetFromGc016());
            this.Cursor = Cursors.Arrow;
            return true;
        }
    }
}
