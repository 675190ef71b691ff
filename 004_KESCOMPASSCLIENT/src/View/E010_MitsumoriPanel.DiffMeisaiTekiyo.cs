/*
 * Collects the meisai tekiyo rows that need saving, plus save and row-adding helpers for the
 * estimate panel. diffMeisaiTekiyo splits the live meisai entries into chunks of 100 and runs
 * selectUpdateTekList on each chunk as its own task. It then merges the results and re-flags them
 * for insert. selectUpdateTekList compares current tekiyo rows with the originalMeisaiTekiyo
 * snapshot to pick what must be written. hasWriteData tells whether a write parameter carries
 * anything. AddUchiwakeNewRow adds rows by view type while the panel is disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT.Model;
using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Controls.Primitives;
using Infragistics;
using Infragistics.Calculations;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB;
using Newtonsoft.Json.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region プロパティ

        #endregion

        #region メソッド

        /// <summary>
        /// 最新の明細摘要情報を取得
        /// </summary>
        /// <returns>明細摘要情報一覧</returns>
        private IEnumerable<UdtIOMeisaiTekiyo> diffMeisaiTekiyo()
        {
            List<UdtIOMeisaiTekiyo> tmpTekiyo = new List<UdtIOMeisaiTekiyo>();

            // Entries flagged DELETE or MEISAI_GYOU_DELETE are dropped first, so no tekiyo rows
            // are gathered for meisai being removed.
            var meisaiInf = MeisaiData.MeisaiList.Where(A => { return A.UPDATE_CD != UPDATE_CD.DELETE && A.UPDATE_CD != UPDATE_CD.MEISAI_GYOU_DELETE; }).ToArray();

            // Tasks are only created here and are not started until every chunk has been built.
            var tasks = new ArrayList();
            const int THREAD_CNT = 100;
            int idx = 0;
            while (true)
            {
                // Chunk idx covers positions [min, max). For example, 250 entries give 0-99,
                // 100-199 and 200-249. At idx 3 the range 300-399 is empty and the loop ends,
                // leaving three tasks.
                var min = THREAD_CNT * idx;
                var max = min + THREAD_CNT;
                var selectInfList = meisaiInf.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => { return A.Key >= min && A.Key < max; }).Select(A => A.Value).ToArray();
                // An empty chunk ends the loop. With no live entries at all, no task is created
                // and the method returns an empty list.
                if (selectInfList.Count() == 0)
                {
                    break;
                }

                // selectInfList is declared inside the loop body, so each task captures its own
                // chunk array, not a shared variable.
                tasks.Add(new Task<IEnumerable<UdtIOMeisaiTekiyo>>(() =>
                {
                    return selectUpdateTekList(selectInfList);
                }));
                idx++;
            }

            // The tasks are copied into a typed array so they can be started and passed to
            // Task.WaitAll. An exception in any task surfaces there as an AggregateException.
            var tasksArray = (Task<IEnumerable<UdtIOMeisaiTekiyo>>[])tasks.ToArray(typeof(Task<IEnumerable<UdtIOMeisaiTekiyo>>));

            // タスクを開始させます.
            foreach (var task in tasksArray)
            {
                task.Start();
            }
            // 全タスク終了するまで待ちます.
            Task.WaitAll(tasksArray);

            // 結果を集めます.
            foreach (var task in tasksArray)
            {
                // Results are added in task order, which keeps the chunk order of the meisai
                // entries.
                if (task.Result != null)
                {
                    tmpTekiyo.AddRange(task.Result);
                }
            }

            // Rows built as DELETE markers keep that flag. Every other returned row is flagged
            // INSERT, whatever flag it carried before.
            foreach (UdtIOMeisaiTekiyo udtTekiyo in tmpTekiyo)
            {
                if (udtTekiyo.UPDATE_CD != UPDATE_CD.DELETE)
                {
                    udtTekiyo.UPDATE_CD = UPDATE_CD.INSERT;
                }
            }

            return tmpTekiyo.ToList();
        }

        /// <summary>
        /// Runs on worker tasks. It only reads MeisaiData, MitsumoriCalc.TekiyoUpdateNoList and
        /// originalMeisaiTekiyo, and builds its own result list.
        /// </summary>
        private IEnumerable<UdtIOMeisaiTekiyo> selectUpdateTekList(IEnumerable<UdtIOMeisaiInf> udtInfList)
        {
            List<UdtIOMeisaiTekiyo> tmpTekiyo = new List<UdtIOMeisaiTekiyo>();

            Nullable<long> meisaiNo = null;

            foreach (UdtIOMeisaiInf udtInf in udtInfList)
            {
                // The confirmed meisai number is used when present. Otherwise the provisional
                // KARI_MEISAI_NO is used for the lookup in TekiyoUpdateNoList.
                meisaiNo = udtInf.MEISAI_NO.HasValue ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;

                // Only newly inserted meisai, or meisai whose number is listed in
                // TekiyoUpdateNoList, are examined. All others add nothing.
                if (udtInf.UPDATE_CD == UPDATE_CD.INSERT || MitsumoriCalc.TekiyoUpdateNoList.Contains(meisaiNo))
                {
                    var detailList = DataControl.GetMeisaiDetailList(udtInf);
                    var gaibuDetailList = DataControl.GetGaibuMeisaiDetailList(udtInf);
                    // Current tekiyo rows are matched through MeisaiNoWhenINSERT. External (gaibu)
                    // rows are appended only when that list exists.
                    IEnumerable<UdtIOMeisaiTekiyo> updTekList = MeisaiData.MeisaiTekiyoList.Where(A => { return udtInf.KariMeisaiUtil.MeisaiNoWhenINSERT == A.MEISAI_NO; }).ToArray();
                    if (MeisaiData.GaibuMeisaiTekiyoList != null)
                    {
                        updTekList = updTekList.Concat(MeisaiData.GaibuMeisaiTekiyoList.Where(A => { return udtInf.KariMeisaiUtil.MeisaiNoWhenINSERT == A.MEISAI_NO; })).ToArray();
                    }
                    // The original snapshot is keyed by KARI_MEISAI_NO for an inserted meisai and
                    // by MEISAI_NO otherwise.
                    var originalUpdTekList = originalMeisaiTekiyo.Where(A => { return A.MEISAI_NO == (udtInf.UPDATE_CD == UPDATE_CD.INSERT ? udtInf.KARI_MEISAI_NO : udtInf.MEISAI_NO); }).ToArray();
                    foreach (UdtIOMeisaiDetail udtDetail in detailList)
                    {
                        var udtTekList = updTekList.Where(A => {
                            // A tekiyo row belongs to a detail line when UP_STK_NO equals the
                            // detail's TONAI_OKU_NO and STK_NO equals its MEISAI_GYO_NO.
                            return A.UP_STK_NO == udtDetail.TONAI_OKU_NO && A.STK_NO == udtDetail.MEISAI_GYO_NO;
                        }).ToArray();

                        if (udtInf.UPDATE_CD == UPDATE_CD.INSERT)
                        {//親が新規の場合
                            // For a new parent there is no original to compare against, so every
                            // matched row is taken.
                            tmpTekiyo.AddRange(udtTekList);
                        }
                        else
                        {
                            var orgList = originalUpdTekList.Where(A => {
                                return A.UP_STK_NO == udtDetail.TONAI_OKU_NO && A.STK_NO == udtDetail.MEISAI_GYO_NO;
                            }).ToArray();
                            // A different row count is treated as a change, with no per-row
                            // comparison.
                            if (udtTekList.Count() != orgList.Count())
                            {
                                if (udtTekList.Count() == 0)
                                {
                                    // All rows for this detail line were removed. A bare DELETE
                                    // marker carrying only BUKEN_NO, MEISAI_NO and MOTO_TEI_KBN
                                    // stands in for them.
                                    var tmp = new UdtIOMeisaiTekiyo();
                                    tmp.UPDATE_CD = UPDATE_CD.DELETE;
                                    tmp.BUKEN_NO = udtDetail.BUKEN_NO;
                                    tmp.MEISAI_NO = udtDetail.MEISAI_NO;
                                    tmp.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                                    tmpTekiyo.Add(tmp);
                                }
                                else
                                {
                                    tmpTekiyo.AddRange(udtTekList);
                                }
                            }
                            else
                            {
                                //呼び出し元で同一判定するため、ここではその判定機能は省略
                                var chCnt = udtTekList.Where(A => orgList.Any(B => B != null && JsonConvert.SerializeObject(A) == JsonConvert.SerializeObject(B)));
                                // Same count: current rows whose JSON serialization equals some
                                // original row are counted. For example, with 2 rows on each side
                                // and one edited, the count is 1 ≠ 2, so both current rows are
                                // sent.
                                if (chCnt.Count() != orgList.Count())
                                {
                                    tmpTekiyo.AddRange(udtTekList);
                                }
                            }
                        }
                    }
                    // External detail lines only contribute for a new parent. For an existing
                    // parent this loop adds nothing.
                    foreach (UdtIOMeisaiDetail udtGaibuDetail in gaibuDetailList)
                    {
                        IEnumerable<UdtIOMeisaiTekiyo> udtTekList = updTekList.Where(A => {
                            return A.UP_STK_NO == udtGaibuDetail.TONAI_OKU_NO && A.STK_NO == udtGaibuDetail.MEISAI_GYO_NO;
                        }).ToArray();

                        if (udtInf.UPDATE_CD == UPDATE_CD.INSERT)
                        {//親が新規の場合
                            tmpTekiyo.AddRange(udtTekList);
                        }
                    }
                }
            }
            return tmpTekiyo;
        }

        /// <summary>
        /// Returns true when a recalculation is requested, or when any part of the parameter
        /// relevant to the current DataKbn has content.
        /// </summary>
        private bool hasWriteData(WsWriteMitsumoriPrm wsWrite)
        {
            if (wsWrite.IsReCalc == true)
            {
                return true;
            }

            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:

                    // BukenSetei is tested for null, but every list is counted directly, so the
                    // lists must be present even when empty.
                    if ((wsWrite.BukenSetei != null)
                        || (wsWrite.BukenSeteiDetail.Count() > 0)
                        || (wsWrite.UchiwakeInf.Count() > 0)
                        || (wsWrite.UchiwakeDetail.Count() > 0)
                        || (wsWrite.UchiwakeTekiyo.Count() > 0)
                        || (wsWrite.UchiwakeKeihiInf.Count() > 0)
                        || (wsWrite.UchiwakeRomuInf.Count() > 0)
                        || (wsWrite.KeyBukenUchiwakePrm.Count() > 0)
                        || (wsWrite.ChildDelUchiwakeInfOnUchiwake.Count() > 0)
                        || (wsWrite.ChildDelUchiwakeInfOnMeisai.Count() > 0)
                        || (wsWrite.UchiwakeDispNo.Count() > 0)
                        || (App.Current.OptionCode == ClientConstant.OPT_CODE.ESITIMATER_RENKEI)
                        )
                    {
                        return true;
                    }
                    break;

                default:

                    // Any DataKbn other than UCHIWAKE checks the meisai-side lists (meisai,
                    // detail, tekiyo, kohi, ishiki and display order) instead of the uchiwake
                    // tekiyo, keihi and romu lists.
                    if ((wsWrite.BukenSetei != null)
                        || (wsWrite.UchiwakeInf.Count() > 0)
                        || (wsWrite.UchiwakeDetail.Count() > 0)
                        || (wsWrite.MeisaiInf.Count() > 0)
                        || (wsWrite.MeisaiDetail.Count() > 0)
                        || (wsWrite.MeisaiTekiyo.Count() > 0)
                        || (wsWrite.KohiDetail.Count() > 0)
                        || (wsWrite.IshikiDetail.Count() > 0)
                        || (wsWrite.ChildDelMeisaiInf.Count() > 0)
                        || (wsWrite.UchiwakeDispNo.Count() > 0)
                        || (wsWrite.MeisaiDispNo.Count() > 0)
                        || (App.Current.OptionCode == ClientConstant.OPT_CODE.ESITIMATER_RENKEI)
                        )
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// 摘要制御の禁止が必要かどうか
        /// </summary>
        /// <returns></returns>
        public bool CanDoTekiyoControl(int? mototeiKbn)
        {
            // Only the GENKOU_RENKEI option with IsCheckTwoRecord set restricts the result. There,
            // the answer is the negation of JudgeNotEditMototeiKbn for the given kubun. Every
            // other case returns true.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.GENKOU_RENKEI)
            {
                //基本システムと原工見積システム連携と本工参照
                if (ViewModel.IsCheckTwoRecord == true)
                {
                    //原工見積書側しか更新しない。
                    return !JudgeNotEditMototeiKbn(mototeiKbn);
                }
            }
            return true;
        }

        /// <summary>
        /// 新規行追加を行う。
        /// 追加数分、新規行を追加する
        /// </summary>
        /// <param name="rowIdx">基準行（基準行移行に行を追加する）</param>
        /// <param name="cnt">追加件数</param>
        /// <param name="zokusei">内訳属性</param>
        /// <param name="shubetsu">内訳種別</param>
        /// <param name="keiKbn">計上区分</param>
        public void AddUchiwakeNewRow(int rowIdx, int cnt, int? zokusei, int? shubetsu, int? keiKbn = null, bool notRequestRowInView = false)
        {
            // The panel and tree are disabled while rows are added, and the finally block restores
            // them.
            this.IsEnabled = false;
            uchiwakeTree.IsEnabled = false;

            try
            {
                // In GYOUSHABETSU mode no row is added. The panel is only disabled and re-enabled.
                if (this.ShoriMode != SHORI_MODE.GYOUSHABETSU)
                {
                    switch (ViewModel.ViewType)
                    {
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.TOKUSHU_YOU_KOU_REF:
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.EVMEDOR_KEIRIN_REF:
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.ESITIMATER)
                            {
                                // The last argument is true only under the ESITIMATER option. It
                                // is the same flag passed in the multi branch below.
                                DataControl.AddUchiwakeNewRowBySingle(rowIdx, cnt, zokusei, shubetsu, keiKbn, true);
                            }
                            else
                            {
                                DataControl.AddUchiwakeNewRowBySingle(rowIdx, cnt, zokusei, shubetsu, keiKbn, false);
                            }
                            break;

                        case (int)E010_MitsumoriCommon.VIEW_TYPE.TOKUSHU_MULTI_KOU_REF:
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.EVMEDOR_MULTI_REF:
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.ESITIMATER)
                            {
                                DataControl.AddUchiwakeNewRowByMulti(rowIdx, cnt, zokusei, shubetsu, keiKbn, true);
                            }
                            else
                            {
                                DataControl.AddUchiwakeNewRowByMulti(rowIdx, cnt, zokusei, shubetsu, keiKbn, false);
                            }
                            break;

                        default:
                            // Unsupported view types return before SetSpreadDesign, and the
                            // finally block still runs.
                            return;
                    }
                    if (!notRequestRowInView)
                    {
                        // Unless the caller opts out, the next layout pass is asked to bring the
                        // added row into view.
                        LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
                    }
                    SetSpreadDesign();
                }
            }
            finally
            {
                // While notUsing is set the panel stays disabled after the add.
                if (!this.notUsing)
                {
                    this.IsEnabled = true;
                    uchiwakeTree.IsEnabled = true;
                }
            }
        }
        #endregion
    }



}
