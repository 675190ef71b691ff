/*
 * Keeps a bounded history of estimate-screen states for undo and redo in two ArrayLists, with the
 * newest entry always at index 0. Callers push a state after each change with UndoPush or
 * UndoPushParallel, so UndoList[0] holds the current state. An undo moves that entry to RedoList
 * and returns a copy of the entry beneath it. A redo moves RedoList[0] back on top of UndoList.
 * Entries are copied by reflection through a one-argument constructor of their own type, or are
 * rebuilt element by element with parallel PLINQ queries. MaxCapaCity bounds both lists and must
 * be set before pushing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// UndoRedo処理を行うクラスです。 <br />
    /// <see href="E010_MitsumoriService.cs"/> 
    /// </summary>
    public class E010_MitsumoriUndoRedo
    {
        /// <summary>
        /// 保持できる履歴の最大保持容量
        /// </summary>
        public int MaxCapaCity { get; set; }   

        /// <summary>
        /// Undo用のリスト
        /// </summary>
        public ArrayList UndoList { get; private set; }

        /// <summary>
        /// Redo用のリスト
        /// </summary>
        public ArrayList RedoList { get; private set; }

        /// <summary>
        /// Undo可能かどうかを表します
        /// </summary>
        public bool CanUndo { get { if (UndoList.Count > 1) return true; return false; } }

        /// <summary>
        /// Redo可能かどうかを表します
        /// </summary>
        public bool CanRedo { get { if (RedoList.Count > 0) return true; return false; } }

        /// <summary>
        /// MaxCapaCity keeps its default of 0 here. With 0, UndoList is trimmed to one entry on
        /// every push and CanUndo stays false, so a caller has to set a capacity first.
        /// </summary>
        public E010_MitsumoriUndoRedo()
        {
            // Both lists are untyped; an entry's type is only checked when a pop casts it to T.
            UndoList = new ArrayList();
            RedoList = new ArrayList();
        }

        /// <summary>
        /// Undo/Redoを初期化します
        /// </summary>
        public void Reset()
        {
            // After a reset, CanUndo stays false until two states have been pushed, because the
            // first push only records the current state.
            UndoList.Clear();
            RedoList.Clear();
        }

        /// <summary>
        /// オブジェクトをUndoリストに追加を行います
        /// </summary>
        /// <param name="obj">追加オブジェクト</param>
        /// <param name="redoClear">Redo処理をクリアするかどうか</param>
        public void UndoPush<T>(object obj, bool redoClear)
        {            
            // UndoList holds the current state plus up to MaxCapaCity earlier ones, hence the +1.
            // For example, with MaxCapaCity 3 and four entries, the oldest at index 3 is dropped
            // before the insert, leaving four again.
            if (UndoList.Count == MaxCapaCity + 1)
            {
                // The oldest entry sits at the end because every new entry is inserted at index 0.
                UndoList.Remove(UndoList[UndoList.Count - 1]);
            }

            // GetConstructor looks up a public constructor of obj's runtime type that takes
            // exactly one T. If there is none it returns null, and the Invoke below throws
            // NullReferenceException.
            var ci = obj.GetType().GetConstructor(new Type[] { typeof(T) });
            // The list stores the newly constructed instance rather than obj itself. How much of
            // obj it shares depends on that constructor. The cast throws InvalidCastException when
            // obj is not a T.
            var newObj = (T)ci.Invoke(new object[] { (T)obj });

            // Inserting at 0 keeps the newest state first, which CanUndo and UndoPop rely on.
            UndoList.Insert(0, newObj);

            // A fresh edit passes true so that undone states can no longer be redone. RedoPop
            // passes false so that the remaining redo entries survive.
            if (redoClear == true)
            {
                RedoList.Clear();
            }
        }

        /// <summary>
        /// オブジェクトをUndoリストに追加を行います
        /// </summary>
        /// <param name="obj">追加オブジェクト</param>
        /// <param name="redoClear">Redo処理をクリアするかどうか</param>
        public void UndoPushParallel(DObjMitsumoriUndoRedo obj, bool redoClear)
        {
            // Same trimming rule as UndoPush; it runs before the snapshot is built.
            if (UndoList.Count == MaxCapaCity + 1)
            {
                UndoList.Remove(UndoList[UndoList.Count - 1]);
            }

            //非同期で行数分回す
            var udtObj = new DObjMitsumoriUndoRedo();

            // At most one of these is filled. The Uchiwake branch wins when both UchiwakeData and
            // MeisaiData are set, and both stay null in the snapshot when neither is.
            VmUchiwakeCalc vmUchiCalc = null;
            VmMeisaiCalc vmMeiCalc = null;
            if (obj.UchiwakeData != null)
            {
                // The main lists are read without a null check and must be non-null. Among them,
                // only UchiwakeList and UchiwakeDetailList use AsOrdered and keep source order;
                // PLINQ may yield the other lists' elements in a different order.
                vmUchiCalc = new VmUchiwakeCalc();
                
                // Parallel.Invoke runs these copies concurrently and returns only after all have
                // finished, so vmUchiCalc is complete before the second Parallel.Invoke reads it.
                // Each action assigns a different property. An exception in any action surfaces as
                // an AggregateException.
                Parallel.Invoke(
                    () => vmUchiCalc.UchiwakeList =
                            new ObservableCollection<UdtIOUchiwakeInf>((from s in obj.UchiwakeData.UchiwakeList.AsParallel().AsOrdered()
                                                                        select new UdtIOUchiwakeInf(s)).ToList()),
                    () => vmUchiCalc.UchiwakeDALRIVOBiko =
                            new ObservableCollection<UdtIOUchiwakeDALRIVOBiko>((from s in obj.UchiwakeData.UchiwakeDALRIVOBiko.AsParallel()
                                                                            select new UdtIOUchiwakeDALRIVOBiko(s)).ToList()),
                    () => vmUchiCalc.UchiwakeDetailList =
                            new ObservableCollection<UdtIOUchiwakeDetail>((from s in obj.UchiwakeData.UchiwakeDetailList.AsParallel().AsOrdered()
                                                                           select new UdtIOUchiwakeDetail(s)).ToList()),
                    () => vmUchiCalc.UchiwakeTekiyoList =
                            new ObservableCollection<UdtIOUchiwakeTekiyo>((from s in obj.UchiwakeData.UchiwakeTekiyoList.AsParallel()
                                                                           select new UdtIOUchiwakeTekiyo(s)).ToList()),
                    () => vmUchiCalc.UchiwakeKeihiList =
                            new ObservableCollection<UdtIOUchiwakeKeihiInf>((from s in obj.UchiwakeData.UchiwakeKeihiList.AsParallel()
                                                                             select new UdtIOUchiwakeKeihiInf(s)).ToList()),
                    () => vmUchiCalc.UchiwakeRomuList =
                            new ObservableCollection<UdtIOUchiwakeRomuInf>((from s in obj.UchiwakeData.UchiwakeRomuList.AsParallel()
                                                                            select new UdtIOUchiwakeRomuInf(s)).ToList()),
                    () =>
                    {
                        // The Oya and Top arrays are optional; when the source is null, the target
                        // is left as VmUchiwakeCalc created it.
                        if (obj.UchiwakeData.OyaUchiwakeList != null)
                        {
                            vmUchiCalc.OyaUchiwakeList = (from s in obj.UchiwakeData.OyaUchiwakeList.AsParallel()
                                                          select new UdtIOUchiwakeInf(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.UchiwakeData.OyaUchiwakeDetailList != null)
                        {
                            vmUchiCalc.OyaUchiwakeDetailList = (from s in obj.UchiwakeData.OyaUchiwakeDetailList.AsParallel()
                                                                select new UdtIOUchiwakeDetail(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.UchiwakeData.TopUchiwakeList != null)
                        {
                            vmUchiCalc.TopUchiwakeList = (from s in obj.UchiwakeData.TopUchiwakeList.AsParallel()
                                                          select new UdtIOUchiwakeInf(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.UchiwakeData.TopUchiwakeDetailList != null)
                        {
                            vmUchiCalc.TopUchiwakeDetailList = (from s in obj.UchiwakeData.TopUchiwakeDetailList.AsParallel()
                                                                select new UdtIOUchiwakeDetail(s)).ToArray();
                        }
                    });
            }
            else if (obj.MeisaiData != null)
            {
                // Follows the same pattern as the Uchiwake branch; here MeisaiList and
                // MeisaiDetailList keep source order. OyaUchiwakeList is copied without a null
                // check, so it must be non-null like the main lists.
                vmMeiCalc = new VmMeisaiCalc();
               
                Parallel.Invoke(
                    () => vmMeiCalc.MeisaiList =
                            new ObservableCollection<UdtIOMeisaiInf>((from s in obj.MeisaiData.MeisaiList.AsParallel().AsOrdered()
                                                                      select new UdtIOMeisaiInf(s)).ToList()),
                    () => vmMeiCalc.MeisaiDALRIVOBiko =
                            new ObservableCollection<UdtIOMeisaiDALRIVOBiko>((from s in obj.MeisaiData.MeisaiDALRIVOBiko.AsParallel()
                                                                          select new UdtIOMeisaiDALRIVOBiko(s)).ToList()),
                    () => vmMeiCalc.MeisaiDetailList =
                            new ObservableCollection<UdtIOMeisaiDetail>((from s in obj.MeisaiData.MeisaiDetailList.AsParallel().AsOrdered()
                                                                         select new UdtIOMeisaiDetail(s)).ToList()),
                    () => vmMeiCalc.MeisaiTekiyoList =
                            new ObservableCollection<UdtIOMeisaiTekiyo>((from s in obj.MeisaiData.MeisaiTekiyoList.AsParallel()
                                                                         select new UdtIOMeisaiTekiyo(s)).ToList()),
                    () => vmMeiCalc.KohiDetailList =
                            new ObservableCollection<UdtIOKohiDetail>((from s in obj.MeisaiData.KohiDetailList.AsParallel()
                                                                       select new UdtIOKohiDetail(s)).ToList()),
                    () => vmMeiCalc.IshikiDetailList =
                            new ObservableCollection<UdtIOIshikiDetail>((from s in obj.MeisaiData.IshikiDetailList.AsParallel()
                                                                         select new UdtIOIshikiDetail(s)).ToList()),
                    () => vmMeiCalc.OyaUchiwakeList =
                            new ObservableCollection<UdtIOUchiwakeInf>((from s in obj.MeisaiData.OyaUchiwakeList.AsParallel()
                                                                       select new UdtIOUchiwakeInf(s)).ToList()),
                    () => {
                        // A null source here, and in the following actions, leaves the matching
                        // property as VmMeisaiCalc created it.
                        if (obj.MeisaiData.OyaUchiwakeDetailList != null) {
                            vmMeiCalc.OyaUchiwakeDetailList = (from s in obj.MeisaiData.OyaUchiwakeDetailList.AsParallel()
                                                               select new UdtIOUchiwakeDetail(s)).ToArray();
                        }
                    },
                    () => {
                        if (obj.MeisaiData.OyaUchiwakeKeihiList != null) {
                            vmMeiCalc.OyaUchiwakeKeihiList = (from s in obj.MeisaiData.OyaUchiwakeKeihiList.AsParallel()
                                                              select new UdtIOUchiwakeKeihiInf(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.MeisaiData.TopUchiwakeList != null)
                        {
                            vmMeiCalc.TopUchiwakeList = (from s in obj.MeisaiData.TopUchiwakeList.AsParallel()
                                                         select new UdtIOUchiwakeInf(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.MeisaiData.TopUchiwakeDetailList != null)
                        {
                            vmMeiCalc.TopUchiwakeDetailList = (from s in obj.MeisaiData.TopUchiwakeDetailList.AsParallel()
                                                               select new UdtIOUchiwakeDetail(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.MeisaiData.GaibuMeisaiDetailList != null)
                        {
                            vmMeiCalc.GaibuMeisaiDetailList =
                             new ObservableCollection<UdtIOMeisaiDetail>((from s in obj.MeisaiData.GaibuMeisaiDetailList.AsParallel()
                                                                          select new UdtIOMeisaiDetail(s)).ToList());
                        }
                    },
                    () =>
                    {
                        if (obj.MeisaiData.GaibuMeisaiTekiyoList != null)
                        {
                            vmMeiCalc.GaibuMeisaiTekiyoList =
                             new ObservableCollection<UdtIOMeisaiTekiyo>((from s in obj.MeisaiData.GaibuMeisaiTekiyoList.AsParallel()
                                                                          select new UdtIOMeisaiTekiyo(s)).ToList());
                        }
                    });
            }
            
            // This starts only after the branch above has finished, so the completed vmUchiCalc or
            // vmMeiCalc is what gets assigned. TreeData and CurrentNode go through
            // CommonUtility.DeepCopy, numbers and flags are assigned as they are, and the lists
            // are rebuilt element by element.
            Parallel.Invoke(
                    () => udtObj.TreeData = CommonUtility.DeepCopy<ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>>(obj.TreeData),
                    () => udtObj.CurrentNode = CommonUtility.DeepCopy<VmTree<UdtReadBeshiOyaTreeRet>>(obj.CurrentNode),
                    () => udtObj.OyaMeisaiNo = obj.OyaMeisaiNo,
                    () => udtObj.OyaKariMeisaiNo = obj.OyaKariMeisaiNo,
                    () => udtObj.MeisaiKaisoKbn = obj.MeisaiKaisoKbn,
                    () => udtObj.UchiwakeData = vmUchiCalc,
                    () => udtObj.MeisaiData = vmMeiCalc,
                    () => {
                        // Builds a new dictionary with the same keys and values, so later
                        // additions or removals on obj's dictionary do not reach the snapshot.
                        udtObj.BukenKingaku = obj.BukenKingaku.AsParallel().ToDictionary(x => x.Key, x => x.Value);
                    },
                    () => udtObj.InvalidProperties =
                            new List<DObjInvalidProperty>((from s in obj.InvalidProperties.AsParallel()
                                                           select new DObjInvalidProperty(s)).ToList()),
                    () =>
                    {
                        // GyoshaList and the two Gyosha detail lists are optional.
                        // InvalidProperties, BukenKingaku and MitsumoriCalcTekiyoUpdateNoList are
                        // read without a null check and must be non-null.
                        if (obj.GyoshaList != null)
                        {
                            udtObj.GyoshaList = (from s in obj.GyoshaList.AsParallel()
                                                 select new UdtShitamitsumoriGyoshaInf(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.GyoshaUchiwakeDetailList != null)
                        {
                            udtObj.GyoshaUchiwakeDetailList = (from s in obj.GyoshaUchiwakeDetailList.AsParallel()
                                                               select new UdtIOUchiwakeDetail(s)).ToArray();
                        }
                    },
                    () =>
                    {
                        if (obj.GyoshaMeisaiDetailList != null)
                        {
                            udtObj.GyoshaMeisaiDetailList = (from s in obj.GyoshaMeisaiDetailList.AsParallel()
                                                             select new UdtIOMeisaiDetail(s)).ToArray();
                        }
                    },
                    () => udtObj.MitsumoriCalcDataUpdateFlg = obj.MitsumoriCalcDataUpdateFlg,
                    () => udtObj.MitsumoriCalcTekiyoUpdateFlg = obj.MitsumoriCalcTekiyoUpdateFlg,
                    () =>
                    {
                        // Copies the numbers into a new list; without AsOrdered, PLINQ does not
                        // promise the original order.
                        List<long?> TekiyoNoList = obj.MitsumoriCalcTekiyoUpdateNoList.AsParallel().ToList();
                        udtObj.MitsumoriCalcTekiyoUpdateNoList = TekiyoNoList;
                    },
                    () => udtObj.MitsumoriCalcKaiDeleteFlg = obj.MitsumoriCalcKaiDeleteFlg,
                    () => udtObj.lastRowIdx = obj.lastRowIdx
                 );
            
            // The snapshot is stored as built, with no constructor copy. A later UndoPop<T> on it
            // needs DObjMitsumoriUndoRedo to have a constructor taking one T.
            UndoList.Insert(0, udtObj);


            if (redoClear == true)
            {
                RedoList.Clear();
            }
        }

        /// <summary>
        /// Undoリストから1件取得し、Redoリストへ追加します
        /// </summary>
        /// <returns>Undoリストからの取得データ</returns>
        public T UndoPop<T>()
        {
            // The precondition is CanUndo, that is, at least two entries; with fewer, UndoList[1]
            // throws ArgumentOutOfRangeException.
            T ret = default(T);

            // Index 1 is the state before the current one and must be read before RemoveAt shifts
            // the list; after the removal it becomes index 0, the new current state. Example:
            // UndoList [C, B, A] with an empty RedoList becomes [B, A] with RedoList [copy of C],
            // and a copy of B is returned.
            var obj = UndoList[1];
            // The current state goes to the redo side before it is removed, so a later RedoPop can
            // restore it.
            this.RedoPush<T>(UndoList[0]);
            UndoList.RemoveAt(0);

            // A new instance is returned, so the caller's edits go to that instance rather than to
            // the entry left at UndoList[0]. The same missing-constructor and cast failures as in
            // UndoPush apply.
            var ci = obj.GetType().GetConstructor(new Type[] { typeof(T) });
            ret = (T)ci.Invoke(new object[] { (T)obj });
            return ret;
        }

        /// <summary>
        /// オブジェクトをRedoリストに追加を行います
        /// </summary>
        /// <param name="obj">追加オブジェクト</param>
        private void RedoPush<T>(object obj)
        {
            // RedoList has no current-state entry, so its limit is MaxCapaCity itself; with
            // MaxCapaCity 2 and two entries, the oldest at index 1 is dropped first.
            if (RedoList.Count == MaxCapaCity)
            {
                RedoList.Remove(RedoList[RedoList.Count - 1]);
            }

            // Same constructor lookup and failure cases as in UndoPush.
            var ci = obj.GetType().GetConstructor(new Type[] { typeof(T) });
            var newObj = (T)ci.Invoke(new object[] { (T)obj });

            RedoList.Insert(0, newObj);
        }

        /// <summary>
        /// Redoリストから1件取得し、Undoリストに追加を行います
        /// </summary>
        /// <returns>Redoリストからの取得データ</returns>
        public T RedoPop<T>()
        {
            T ret = default(T);

            // An empty RedoList yields default(T), which is null for reference types, instead of
            // throwing as UndoPop does.
            if (RedoList.Count == 0)
            {
                return default(T);
            }

            // This is the newest undone state. Continuing the UndoPop example, RedoList [C'] and
            // UndoList [B, A] become [] and [copy of C', B, A], and a copy of C' is returned.
            var obj = RedoList[0];
            // Passing false keeps the other redo entries. UndoPush may still drop the oldest undo
            // entry when UndoList is full.
            this.UndoPush<T>(obj, false);
            RedoList.RemoveAt(0);

            // The returned object is another new instance, separate from the one UndoPush stored
            // at UndoList[0].
            var ci = obj.GetType().GetConstructor(new Type[] { typeof(T) });
            ret = (T)ci.Invoke(new object[] { (T)obj });
            return ret;
        }
        
        /// <summary>
        /// Redoリストをクリアします
        /// </summary>
        public void RedoClear()
        {
            // Unlike Reset, this leaves UndoList untouched, so CanUndo does not change.
            RedoList.Clear();
        }
    }

}
