/*
 * Builds the detail-row view models for the estimate panel by splitting the rows into fixed-size
 * DISP_NO blocks and converting each block on its own task. createViewsAsync works out the block
 * bounds from the first row's DISP_NO and the row count. It creates one unstarted task per block,
 * picked by ViewModel.ViewType, then starts and awaits them all and joins their results in block
 * order. Each block task converts the web-service detail data with the parent row, keeps its
 * DISP_NO range and calls one of four per-row helpers, which run the matching DataControl builder
 * on the thread pool. refreshItemsSouceAsync sets the fetch conditions for display data and gets
 * the detail data from the web service.
 */
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region privateメンバ
        #region バージョン情報
        #endregion
        #endregion

        #region プロパティ
        #region バージョン情報
        #endregion
        #endregion

        #region publicメソッド
        #region バージョン情報
        #endregion
        #endregion

        #region privateメソッド
        #region バージョン情報
        #endregion
        #endregion

        #region イベント
        #region バージョン情報
        #endregion
        #endregion

        #region コントロールイベント
        #region バージョン情報
        #endregion
        #endregion

        #region 共通処理
        /// <summary>
        /// gen_IchiranGridCreate の非同期処理(メイン処理内容)
        /// </summary>
        ///<param name="wsData"> 明細Webサービス取得データ </param>
        ///<param name="udtInfList"> ユーザデータ型の明細データ </param>
        /// <returns>明細表示用のビューモデル</returns>
        private async Task<IEnumerable<VmMeisaiView>> createViewsAsync(WsMeisaiData wsData, IEnumerable<UdtIOMeisaiInf> udtInfList)
        {
            // コントロールのレンダリング遅延回避
            await Task.Delay(1);

            // Holds the final result, filled only after every block task has finished.
            List<VmMeisaiView> vmMeisaiList = new List<VmMeisaiView>();
            List<VmMeisaiView> vmMeisaiSrcList = new List<VmMeisaiView>();

            // 元明細データを取得
            UdtIOMeisaiInf oyaMeisai = MeisaiData.MeisaiList.Where(item => item.IO_BANGO == MeisaiData.IoBango).DefaultIfEmpty(null).First();

            // 表示順の開始番号をListに格納
            ArrayList dispNoArrayList = new ArrayList();
            // udtInfList must not be empty, because First() throws InvalidOperationException on an
            // empty sequence. Only its first DISP_NO and its count are used here, and each block
            // takes its actual rows from wsData instead.
            int? dispNo = udtInfList.First().DISP_NO;
            // 現在の開始ライン < 開始番号 + 表示明細数 になるまでループする
            do
            {
                // Each stored value is the exclusive upper bound of one block. For example, a
                // first DISP_NO of 1, 250 rows and a SPLIT_ROW_COUNT of 100 give 101, 201 and 301,
                // that is the blocks [1,101), [101,201) and [201,301). Because this is a do-while,
                // at least one bound is always added.
                dispNo += DataControl.SPLIT_ROW_COUNT;
                dispNoArrayList.Add(dispNo);
            } while (dispNo < (udtInfList.First().DISP_NO + udtInfList.Count()));

            // 並列実行のためのArrayList
            var viewTasks = new ArrayList();
            Task<IEnumerable<VmMeisaiView>>[] viewTaskExecuters = null;
            List<VmMeisaiView> viewList = new List<VmMeisaiView>();

            // ユーザーデータ型から明細表示用に変換
            int splitCnt = DataControl.SPLIT_ROW_COUNT;

            // 繰り返さない明細ならNullを返します
            switch (ViewModel.ViewType)
            {
                // Each case builds one unstarted task per bound, so nothing runs while the list is
                // put together. A ViewType that matches no case leaves the list empty, WhenAll
                // then completes at once, and the method returns an empty list.
                case (int)K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.VIEW_TYPE.SINGLE:
                    // Each iteration of foreach gives its lambda its own copy of disp, so every
                    // task filters on its own bound and not on the last one.
                    foreach (int disp in dispNoArrayList)
                    {
                        viewTasks.Add(
                            new Task<IEnumerable<VmMeisaiView>>(() =>
                            {
                                // Every block converts the whole wsData.IoMeisaiData with the
                                // parent row, then keeps only the rows with DISP_NO in [disp -
                                // splitCnt, disp), so no two blocks share a row.
                                IEnumerable<UdtIOMeisaiInf> splitList = DataControl.ConvMeisaiData(wsData.IoMeisaiData, oyaMeisai).Where(item => item.DISP_NO >= disp - splitCnt && item.DISP_NO < disp);
                                // .Result blocks this pool thread until the helper for that row
                                // finishes. Rows inside one block are therefore built one after
                                // another, while the blocks themselves run at the same time.
                                return splitList.SelectMany(kihon => createMeisaiViewBySingle(kihon).Result).ToList();
                            }
                        ));
                    }
                    break;
                case (int)K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.VIEW_TYPE.TEKIYO:
                    foreach (int disp in dispNoArrayList)
                    {
                        viewTasks.Add(
                            new Task<IEnumerable<VmMeisaiView>>(() =>
                            {
                                IEnumerable<UdtIOMeisaiInf> splitList = DataControl.ConvMeisaiData(wsData.IoMeisaiData, oyaMeisai).Where(item => item.DISP_NO >= disp - splitCnt && item.DISP_NO < disp);
                                // 列パターン適用のディクショナリ
                                Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo = DataControl.CodeList.ColumnPatternDetailList.ToDictionary(x => x.COL_3_ID);
                                // The column-pattern dictionary is keyed by COL_3_ID and is
                                // rebuilt inside each block. ToDictionary throws if two details
                                // share a COL_3_ID or if one of them is null, and that exception
                                // faults this block's task.
                                return splitList.SelectMany(kihon => createMeisaiViewByTekiyo(kihon, dicColTekiyo).Result).ToList();
                            }
                        ));
                    }
                    break;
                case (int)K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                    foreach (int disp in dispNoArrayList)
                    {
                        viewTasks.Add(
                            new Task<IEnumerable<VmMeisaiView>>(() =>
                            {
                                IEnumerable<UdtIOMeisaiInf> splitList = DataControl.ConvMeisaiData(wsData.IoMeisaiData, oyaMeisai).Where(item => item.DISP_NO >= disp - splitCnt && item.DISP_NO < disp);
                                // 列パターン適用のディクショナリ
                                Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo = DataControl.CodeList.ColumnPatternDetailList.ToDictionary(x => x.COL_3_ID);
                                // Same as the TEKIYO block, except that each row goes to the
                                // multi-item builder.
                                return splitList.SelectMany(kihon => createMeisaiViewByMulti(kihon, dicColTekiyo).Result).ToList();
                            }
                        ));
                    }
                    break;
                case (int)K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.VIEW_TYPE.TWO_RECORD:
                    foreach (int disp in dispNoArrayList)
                    {
                        viewTasks.Add(
                            new Task<IEnumerable<VmMeisaiView>>(() =>
                            {
                                IEnumerable<UdtIOMeisaiInf> splitList = DataControl.ConvMeisaiData(wsData.IoMeisaiData, oyaMeisai).Where(item => item.DISP_NO >= disp - splitCnt && item.DISP_NO < disp);
                                // The two-record layout is built from the row alone and needs no
                                // column-pattern dictionary.
                                return splitList.SelectMany(kihon => createMeisaiViewByTwoRec(kihon).Result).ToList();
                            }
                        ));
                    }
                    break;
            }

            // 並列実行の設定
            viewTaskExecuters = (Task<IEnumerable<VmMeisaiView>>[])viewTasks.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
            // 並列実行開始
            foreach (var task in viewTaskExecuters)
            {
                // The tasks are started only here, on the default scheduler, so all blocks run on
                // the thread pool together. If any of them fails, the await on WhenAll below
                // rethrows its exception.
                task.Start();
            }
            // 並列実行の待機
            await Task.WhenAll(viewTaskExecuters);

            // 並列実行の結果を取得
            foreach (var task in viewTaskExecuters)
            {
                // Results are appended in block order, not completion order, so the final list
                // follows DISP_NO ascending block by block. If any block failed, the await on
                // Task.WhenAll above has already thrown, and this point is not reached.
                vmMeisaiList.AddRange(task.Result);
            }

            // The list holds the rows of each block in the order that the DISP_NO filter returned
            // them, one block after another.
            return vmMeisaiList;
        }

        /// <summary>
        /// createViews から呼び出されるメソッドです（単項目配置）
        /// </summary>
        /// <param name="kihon">表示する明細データ</param>
        /// <returns>ビューモデル</returns>
        private async Task<IEnumerable<VmMeisaiView>> createMeisaiViewBySingle(UdtIOMeisaiInf kihon)
        {
            List<VmMeisaiView> vmViews = new List<VmMeisaiView>();
            VmMeisaiView vmView = null; 

            // 時間が掛かるので非同期でやる
            await Task.Run(() =>
            {
                // ビューモデルの作成
                vmView = DataControl.CreateMeisaiViewBySingle(kihon);
            });
            // The single-item layout gives one view model per row. It is put into a one-element
            // list so that it has the same IEnumerable shape as the other helpers for SelectMany.
            vmViews.Add(vmView);

            return vmViews;
        }

        /// <summary>
        /// createViews から呼び出されるメソッドです（適用項目配置）
        /// </summary>
        /// <param name="kihon">表示する明細データ</param>
        /// <param name="dicColTekiyo">列パターン適用のディクショナリ</param>
        /// <returns>ビューモデル</returns>
        private async Task<IEnumerable<VmMeisaiView>> createMeisaiViewByTekiyo(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo)
        {
            // Whatever enumerable DataControl returns is passed back as it is, and it may hold
            // several view models for one row.
            IEnumerable<VmMeisaiView> viewList = null;

            // 時間が掛かるので非同期でやる
            await Task.Run(() =>
            {
                // ビューモデルの作成
                viewList = DataControl.CreateMeisaiViewByTekiyo(kihon, dicColTekiyo);
            });

            return viewList;
        }

        /// <summary>
        /// createViews から呼び出されるメソッドです（複数項目配置）
        /// </summary>
        /// <param name="kihon">表示する明細データ</param>
        /// <param name="dicColTekiyo">列パターン適用のディクショナリ</param>
        /// <returns>ビューモデル</returns>
        private async Task<IEnumerable<VmMeisaiView>> createMeisaiViewByMulti(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo)
        {
            // Works like the TEKIYO helper, but calls the multi-item builder, whose result goes
            // back unchanged.
            IEnumerable<VmMeisaiView> viewList = null;

            // 時間が掛かるので非同期でやる
            await Task.Run(() =>
            {
                // ビューモデルの作成
                viewList = DataControl.CreateMeisaiViewByMulti(kihon, dicColTekiyo);
            });

            return viewList;
        }

        /// <summary>
        /// createViews から呼び出されるメソッドです（ダブルレコード配置）
        /// </summary>
        /// <param name="kihon">表示する明細データ</param>
        /// <returns>ビューモデル</returns>
        private async Task<IEnumerable<VmMeisaiView>> createMeisaiViewByTwoRec(UdtIOMeisaiInf kihon)
        {
            // The two-record builder's result is returned as it is, so one row may give more than
            // one view model.
            IEnumerable<VmMeisaiView> viewList = null;

            // 時間が掛かるので非同期でやる
            await Task.Run(() =>
            {
                // ビューモデルの作成
                viewList = DataControl.CreateMeisaiViewByTwoRec(kihon);
            });

            return viewList;
        }

        /// <summary>
        /// 画面表示用の明細データを取得する
        /// </summary>
        /// <param name="wsSel">明細取得条件</param>
        /// <returns>明細Webサービス取得データ</returns>
        private async Task<WsMeisaiData> refreshItemsSouceAsync(WsMeisaiSelect wsSel)
        {
            // wsSel is changed in place, so the caller's object keeps these values after the call
            // returns.
            wsSel.MeisaiShoriKbn = 2;                  //画面表示用データ
            // The row count requested comes from the MITSUMORI_SPREAD_COUNT user setting.
            wsSel.MeisaiCount = Settings.Default.MITSUMORI_SPREAD_COUNT;

            // The web-service result is returned without change, and any exception from the call
            // reaches the caller.
            WsMeisaiData wsData = await getMeisaiDataFromWebAsync(wsSel);

            return wsData;
        }
        #endregion
    }
}
