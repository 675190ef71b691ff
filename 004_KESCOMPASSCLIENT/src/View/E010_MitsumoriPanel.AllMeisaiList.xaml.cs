/*
 * Keeps the quotation panel's client-side caches of line-item data from the web service, grouped
 * by breakdown number. replaceMeisaiData drives a refresh of one breakdown: delAllMeisaiList drops
 * its records and side lists, its cached views are removed, addAllMeisaiList rebuilds the records
 * and appends the side lists, and addAllMeisaiViewList rebuilds the views unless a build is in
 * progress. Many steps use Parallel.Invoke; within each call, every branch works on its own
 * collection or its own property of a record. DeleteAllMeisaiData cancels a pending fetch through
 * the shared token before it empties the caches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using GrapeCity.Windows.SpreadGrid;
using Infragistics;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary> 明細データ取得キャンセルトークン </summary>
        private CancellationTokenSource TokenAllMeisaiData;

        /// <summary>
        /// 見積明細情報をすべて削除
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <param name="oyaMeisaiNo">親明細番号</param>
        /// <param name="oyaKariMeisaiNo">親仮設明細番号</param>
        public void DeleteAllMeisaiData(long? uchiwakeNo, long? oyaMeisaiNo, long? oyaKariMeisaiNo)
        {
            // Cancellation is skipped while no token has been assigned; the token is only
            // cancelled here, not replaced or cleared.
            if (TokenAllMeisaiData != null)
            {
                // Any exception from Cancel, such as one thrown by a registered callback, is
                // swallowed so that the clearing below still runs.
                try
                {
                    // 仮設一括設計書取得のキャンセル
                    TokenAllMeisaiData.Cancel();
                }
                catch { }
            }
            // The three branches run concurrently, and Parallel.Invoke returns only after all of
            // them finish.
            Parallel.Invoke(() =>
            {
                AllMeisaiRecList.Clear();
            },
            () =>
            {
                // Every view is picked except one whose parent breakdown, parent line and parent
                // temporary line all match the arguments; only such a view stays cached.
                var Meisais = AllMeisaiViewList.Where(A => !(A.OyaUchiwakeNo == uchiwakeNo && A.OyaMeisaiNo == oyaMeisaiNo
                && A.OyaKariMeisaiNo == oyaKariMeisaiNo)).ToArray();
                // Looping over the snapshot array lets items be removed from AllMeisaiViewList
                // without changing the sequence being enumerated.
                foreach (var item in Meisais)
                {
                    // Event handlers are detached from each view's line list before the view
                    // leaves the cache.
                    DataControl.DelEventFromMeisaiViewList(item.MeisaiViewList);
                    AllMeisaiViewList.Remove(item);
                }
            },
            () =>
            {
                // Every multiplier entry is removed one by one from a snapshot, so the list ends
                // empty.
                var Meisais = AllMeisaiBaisuList.ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiBaisuList.Remove(item);
                }

            });
        }

        /// <summary>
        /// 見積明細情報入替え
        /// </summary>
        /// <param name="wsData">Webサービスからの取得データ</param>
        void replaceMeisaiData(WsMeisaiData wsData)
        {
            // The breakdown number comes from the first parent breakdown in the response; First
            // throws if OyaUchiwakeList is empty.
            var uchiwakeNo = wsData.OyaUchiwakeList.First().UCHIWAKE_NO;
            // Removes records and per-breakdown side lists for the same number before any new data
            // is appended, so nothing is duplicated.
            delAllMeisaiList(wsData);
            var Meisais = AllMeisaiViewList.Where(A => A.OyaUchiwakeNo == uchiwakeNo).ToArray();
            foreach (var item in Meisais)
            {
                AllMeisaiViewList.Remove(item);
            }
            // isAll false sends the data into the lists without the underscore prefix.
            addAllMeisaiList(wsData, false);
            // Forced update means an earlier build for this breakdown does not block the rebuild;
            // a build still in progress does.
            addAllMeisaiViewList(uchiwakeNo, wsData, true, false);
            // The breakdown is marked as acquired only after its records and views have been
            // rebuilt.
            AcquiredUchiwakeList.Add(uchiwakeNo);
        }

        /// <summary>
        /// 全見積リストに追加
        /// </summary>
        /// <param name="wsData">Webサービスからの取得データ</param>
        /// <param name="isAll">是非</param>
        void addAllMeisaiList(WsMeisaiData wsData, bool isAll)
        {
            // One variable is reused across iterations, but Parallel.Invoke finishes before the
            // next assignment, so each branch fills the current record.
            DObjMeisaiRec rec = null;
            foreach (var udtInf in wsData.MeisaiList)
            {
                rec = new DObjMeisaiRec();
                Parallel.Invoke(() =>
                {
                    rec.MeisaiInf = udtInf;
                },
                () =>
                {
                    // Example: for a line with MEISAI_NO 5, all detail rows with MEISAI_NO 5 are
                    // collected; if there are none, the result is an empty array rather than null.
                    rec.MeisaiDetail = wsData.MeisaiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO).ToArray();
                },
                () =>
                {
                    rec.MeisaiTekiyo = wsData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO).ToArray();
                },
                () =>
                {
                    // The cost and Ishiki lists may be absent; when they are null, the matching
                    // properties keep their default value.
                    if (wsData.KohiDetailList != null)
                        rec.KohiDetail = wsData.KohiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO).ToArray();
                },
                () =>
                {
                    if (wsData.IshikiDetailList != null)
                        rec.IshikiDetail = wsData.IshikiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO).ToArray();
                });

                // isAll chooses the underscore-prefixed collections; otherwise the record goes to
                // AllMeisaiRecList.
                if (isAll)
                {
                    _AllMeisaiRecList.Add(rec);
                }
                else
                {
                    AllMeisaiRecList.Add(rec);
                }
            }

            // The side lists are appended to, never replaced, so a caller refreshing a breakdown
            // must remove its old entries first, as replaceMeisaiData does.
            Parallel.Invoke(() =>
            {
                if (isAll)
                {
                    // The multiplier, parent breakdown, parent detail and parent Kai lists are
                    // added without a null check, unlike the Kai, expense and sub-quote vendor
                    // lists.
                    _AllMeisaiBaisuList.AddRange(wsData.OyaBaisuList);
                }
                else
                {
                    AllMeisaiBaisuList.AddRange(wsData.OyaBaisuList);
                }
            },
            () =>
            {
                if (wsData.MeisaiKaiList != null)
                {
                    if (isAll)
                    {
                        _AllMeisaiKaiList.AddRange(wsData.MeisaiKaiList);
                    }
                    else
                    {
                        AllMeisaiKaiList.AddRange(wsData.MeisaiKaiList);
                    }
                }
            },
            () =>
            {
                if (isAll)
                {
                    _AllMeisaiOyaUchiwakeList.AddRange(wsData.OyaUchiwakeList);
                }
                else
                {
                    AllMeisaiOyaUchiwakeList.AddRange(wsData.OyaUchiwakeList);
                }
            },
            () =>
            {
                if (isAll)
                {
                    _AllMeisaiOyaUchiwakeDetailList.AddRange(wsData.OyaUchiwakeDetailList);
                }
                else
                {
                    AllMeisaiOyaUchiwakeDetailList.AddRange(wsData.OyaUchiwakeDetailList);
                }
            },
            () =>
            {
                if (wsData.OyaUchiwakeKeihiList != null)
                {
                    if (isAll)
                    {
                        _AllMeisaiOyaUchiwakeKeihiList.AddRange(wsData.OyaUchiwakeKeihiList);
                    }
                    else
                    {
                        AllMeisaiOyaUchiwakeKeihiList.AddRange(wsData.OyaUchiwakeKeihiList);
                    }
                }
            },
            () =>
            {
                if (isAll)
                {
                    _AllMeisaiOyaUchiwakeKaiList.AddRange(wsData.OyaUchiwakeKaiList);
                }
                else
                {
                    AllMeisaiOyaUchiwakeKaiList.AddRange(wsData.OyaUchiwakeKaiList);
                }
            },
            () =>
            {
                if (wsData.ShitaMitsumoriGyoshaList != null)
                {
                    if (isAll)
                    {
                        _AllShitamitsumoriGyoshaList.AddRange(wsData.ShitaMitsumoriGyoshaList);
                    }
                    else
                    {
                        AllShitamitsumoriGyoshaList.AddRange(wsData.ShitaMitsumoriGyoshaList);
                    }
                }
            });
        }

        /// <summary>
        /// 全見積リストを削除
        /// </summary>
        /// <param name="wsData">Webサービスからの取得データ</param>
        void delAllMeisaiList(WsMeisaiData wsData)
        {
            // The same rule as in replaceMeisaiData: the number of the first parent breakdown
            // decides what is removed.
            var uchiwakeNo = wsData.OyaUchiwakeList.First().UCHIWAKE_NO;
            // Records are matched on their own line info's UCHIWAKE_NO, while the side lists below
            // are matched on their entries' UCHIWAKE_NO.
            var Meisais = AllMeisaiRecList.Where(A => A.MeisaiInf.UCHIWAKE_NO == uchiwakeNo).ToArray();
            foreach (var item in Meisais)
            {
                AllMeisaiRecList.Remove(item);
            }
            // The side lists are cleared after the records, in a separate parallel step.
            delAllMeisaiByOyaUchiwake(uchiwakeNo);
        }

        /// <summary>
        /// 親内訳番号指定して見積リストを削除
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        void delAllMeisaiByOyaUchiwake(long? uchiwakeNo)
        {
            // Each of the seven branches filters one list by breakdown number, takes a snapshot
            // and removes the matches. With nullable equality, a null uchiwakeNo removes the
            // entries whose UCHIWAKE_NO is null and keeps all others.
            Parallel.Invoke(() =>
            {
                var Meisais = AllMeisaiBaisuList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiBaisuList.Remove(item);
                }

            }, () =>
            {
                var Meisais = AllMeisaiKaiList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiKaiList.Remove(item);
                }

            }, () =>
            {
                var Meisais = AllMeisaiOyaUchiwakeList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiOyaUchiwakeList.Remove(item);
                }

            }, () =>
            {
                var Meisais = AllMeisaiOyaUchiwakeDetailList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiOyaUchiwakeDetailList.Remove(item);
                }

            }, () =>
            {
                var Meisais = AllMeisaiOyaUchiwakeKeihiList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiOyaUchiwakeKeihiList.Remove(item);
                }

            }, () =>
            {
                var Meisais = AllMeisaiOyaUchiwakeKaiList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllMeisaiOyaUchiwakeKaiList.Remove(item);
                }

            }, () =>
            {
                var Meisais = AllShitamitsumoriGyoshaList.Where(A => A.UCHIWAKE_NO == uchiwakeNo).ToArray();
                foreach (var item in Meisais)
                {
                    AllShitamitsumoriGyoshaList.Remove(item);
                }

            });
        }

        /// <summary>
        /// 見積データ詳細ビューリストに追加
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <param name="wsData">Webサービスからの取得データ</param>
        /// <param name="kyoseiUpd">強制更新</param>
        /// <param name="isAll">是非</param>
        void addAllMeisaiViewList(long? uchiwakeNo, WsMeisaiData wsData, bool kyoseiUpd, bool isAll)
        {
            //強制更新以外は重複追加しない
            if (DoingAddMeisaiViewist.Contains(uchiwakeNo))
            {
                // An in-progress build for this breakdown blocks the call even when an update is
                // forced.
                return;
            }
            if (!kyoseiUpd)
            {
                // Without forcing, a breakdown already in AddedMeisaiViewList is not built again.
                if (AddedMeisaiViewList.Contains(uchiwakeNo))
                {
                    return;
                }
            }
            // Neither guard set is changed here.
            addAllMeisaiViewListForReget(uchiwakeNo, wsData, isAll);
        }
    }
}
