/*
 * Exercises E010_MitsumoriUndoRedo, reached by reflection, for the estimate panel's snapshot type
 * and for the per-item views' type. Each test pushes a state numbered 1 and then one numbered 2,
 * and pops once. It expects every checked field of state 1 back, so the pop must yield the state
 * before the newest push.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Xunit;

namespace Tests.ClientJobs
{
    public class MitsumoriUndoRedoTest
    {
        /// <summary>
        /// Builds a fresh history for each test, with MaxCapaCity set to 10, above the two entries
        /// pushed here.
        /// </summary>
        private static object History()
        {
            var undoRedo = Activator.CreateInstance(ClientJob.Model("E010_MitsumoriUndoRedo"));
            ClientJob.Set(undoRedo, "MaxCapaCity", 10);
            return undoRedo;
        }

        /// <summary>
        /// UndoPop and RedoPop are generic, so each is closed over the snapshot type before it is
        /// invoked, and the result is cast to that type.
        /// </summary>
        private static T Pop<T>(object undoRedo, string method)
        {
            return (T)undoRedo.GetType().GetMethod(method).MakeGenericMethod(typeof(T)).Invoke(undoRedo, null);
        }

        // The estimate panel's PushUndo (UndoPushParallel) then Undo: the state before the last edit
        // comes back as a copy of the stored entry, and Redo brings the last edit back.
        [Fact]
        public void UndoOnTheEstimatePanelReturnsACopyOfThePreviousState()
        {
            var undoRedo = History();
            foreach (var n in new[] { 1, 2 })
            {
                var node = new VmTree<UdtReadBeshiOyaTreeRet>(new UdtReadBeshiOyaTreeRet { UCHIWAKE_NO = n });
                // Every checked field carries n, so a popped snapshot can be told apart as state 1
                // or state 2. The trailing true is passed as the method's second argument.
                ClientJob.Call(undoRedo, "UndoPushParallel", new DObjMitsumoriUndoRedo
                {
                    TreeData = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> { node },
                    CurrentNode = node,
                    UchiwakeData = new VmUchiwakeCalc
                    {
                        UchiwakeList = new ObservableCollection<UdtIOUchiwakeInf> { new UdtIOUchiwakeInf { UCHIWAKE_NM = "内訳" + n } },
                        UchiwakeDALRIVOBiko = new ObservableCollection<UdtIOUchiwakeDALRIVOBiko>(),
                        UchiwakeDetailList = new ObservableCollection<UdtIOUchiwakeDetail>(),
                        UchiwakeTekiyoList = new ObservableCollection<UdtIOUchiwakeTekiyo>(),
                        UchiwakeKeihiList = new ObservableCollection<UdtIOUchiwakeKeihiInf>(),
                        UchiwakeRomuList = new ObservableCollection<UdtIOUchiwakeRomuInf>(),
                    },
                    BukenKingaku = new Dictionary<int?, decimal?> { { 1, n * 100m } },
                    InvalidProperties = new List<DObjInvalidProperty>(),
                    MitsumoriCalcTekiyoUpdateNoList = new List<long?> { n },
                    lastRowIdx = n,
                }, true);
            }

            var undone = Pop<DObjMitsumoriUndoRedo>(undoRedo, "UndoPop");

            Assert.Equal(1, undone.CurrentNode.Tree.UCHIWAKE_NO);
            Assert.Equal(1, undone.TreeData.Single().Tree.UCHIWAKE_NO);
            Assert.Equal("内訳1", undone.UchiwakeData.UchiwakeList.Single().UCHIWAKE_NM);
            Assert.Equal(100m, undone.BukenKingaku[1]);
            Assert.Equal(new long?[] { 1 }, undone.MitsumoriCalcTekiyoUpdateNoList);
            Assert.Equal(1, undone.lastRowIdx);
            // UndoList is read as an ArrayList whose first entry is the stored state 1. The popped
            // list item being a different object shows UndoPop hands back a copy, not the stored
            // entry.
            var stored = (DObjMitsumoriUndoRedo)((ArrayList)ClientJob.Get(undoRedo, "UndoList"))[0];
            Assert.NotSame(stored.UchiwakeData.UchiwakeList[0], undone.UchiwakeData.UchiwakeList[0]);

            // After the undo, RedoPop gives back state 2, identified by its lastRowIdx of 2.
            Assert.Equal(2, Pop<DObjMitsumoriUndoRedo>(undoRedo, "RedoPop").lastRowIdx);
        }

        // The per-item and per-trader views' PushUndo (UndoPush) then Undo.
        [Fact]
        public void UndoOnThePerItemViewReturnsThePreviousState()
        {
            var undoRedo = History();
            // Unlike UndoPushParallel, UndoPush is generic, so it is closed over the per-item
            // snapshot type once and reused for both pushes.
            var push = undoRedo.GetType().GetMethod("UndoPush").MakeGenericMethod(typeof(DObjKamokubetsuUndoRedo));
            foreach (var n in new[] { 1, 2 })
            {
                var node = new VmTree<UdtKamokubetsuMeisaiTreeRet>(new UdtKamokubetsuMeisaiTreeRet { KAMOKU_CD = "K" + n });
                push.Invoke(undoRedo, new object[]
                {
                    new DObjKamokubetsuUndoRedo
                    {
                        TreeData = new ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> { node },
                        CurrentNode = node,
                        MeisaiData = new[] { new UdtKamokubetsuMeisaiListRet { KAMOKU_CD = "K" + n } },
                        ShukeiData = new UdtKamokubetsuShukeiListRet[0],
                        Sogokei = new Dictionary<int?, decimal?> { { 1, n * 100m } },
                        IsUpdate = n == 2,
                    },
                    true,
                });
            }

            var undone = Pop<DObjKamokubetsuUndoRedo>(undoRedo, "UndoPop");

            Assert.Equal("K1", undone.CurrentNode.Tree.KAMOKU_CD);
            Assert.Equal("K1", undone.MeisaiData.Single().KAMOKU_CD);
            Assert.Empty(undone.ShukeiData);
            Assert.Equal(100m, undone.Sogokei[1]);
            // IsUpdate was true only for state 2, so false here confirms state 1 came back whole,
            // not just its tree.
            Assert.False(undone.IsUpdate);
        }
    }
}
