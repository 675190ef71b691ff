/*
 * Decides whether a breakdown (内訳) can hold children and whether a breakdown or line item (明細) can
 * be moved, giving results as CAN_MOVE_UCHIWAKE_MEISAI values. Each check first tries to answer
 * from the data already loaded into UchiwakeData and MeisaiData, and otherwise asks the
 * E010_Mitsumori web service. When the service is used, its status string is parsed into a
 * per-service enum. Only an ERROR status is turned into NG, and the rest of the check then goes on
 * with the response body. Only the final refinement of a breakdown's result depends on the panel's
 * edit state: IsReadOnly, EditMode, ShoriMode and ShowKaisoMenuFlg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 内訳明細関連  安直に　遅延初期化  するとき

        #region 子孫が存在する内訳かを判定する
        /// <summary>
        /// 子孫が存在する内訳かを判定する
        /// </summary>
        /// <param name="udtTree">内訳情報</param>
        /// <returns>bool</returns>
        private async Task<bool?> CanHaveChildrenAsync(UdtReadBeshiOyaTreeRet udtTree)
        {
            // 大元レベルは常に子を持てる
            if (udtTree.TREE_LEVEL == 0)
            {
                // A level-0 node answers true at once, without a server round trip.
                return true;
            }

            //--------パラメータ設定
            var udtPrm = new UdtKeyBukenUchiwakePrm
            {
                BUKEN_NO = udtTree.BUKEN_NO,
                UCHIWAKE_NO = udtTree.UCHIWAKE_NO
            };

            //--------通信処理
            var myClient = EsHttpClient.Instance;
            // The key is the node's own BUKEN_NO, not the panel's BukenInfo.
            HttpResponseMessage response =
                await
                    myClient.SendRequestAsync(null,
                        @"E010_Mitsumori.svc/CanHaveChildren", udtPrm);

            // Enum.Parse throws if the status string is not a member name of
            // E010_CAN_HAVE_CHILDREN.
            string rtnStatus = ServiceUtility.GetStatus(response);

            // WSからの返却ステータスチェック
            if ((ServiceStatusConstant.E010_CAN_HAVE_CHILDREN)Enum.Parse(typeof(ServiceStatusConstant.E010_CAN_HAVE_CHILDREN), rtnStatus) !=
                ServiceStatusConstant.E010_CAN_HAVE_CHILDREN.SUCCESS)
            {
                // Null is returned for any status other than SUCCESS, so callers can tell a failed
                // call apart from a "no" answer.
                return null;
            }

            var rtn = ServiceUtility.GetResponseObject<bool?>(response);

            // With a nullable bool, true gives !rtn == false and the check fails, so true is
            // returned. False gives true != false, and null gives null != false, so both of these
            // return false.
            if (!rtn != false)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 内訳の移動可否判定

        #region 内訳が移動可かを判定
        /// <summary>
        /// 内訳が移動可かを判定
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <returns>移動判定結果</returns>
        private async Task<CAN_MOVE_UCHIWAKE_MEISAI> canMoveUchiwakeAsync(long? uchiwakeNo)
        {
            //--------パラメータ設定
            var udtPrm = new UdtKeyBukenUchiwakePrm
            {
                BUKEN_NO = BukenInfo.BUKEN_NO,
                UCHIWAKE_NO = uchiwakeNo
            };

            // A null number returns OK before any lookup, so the parameter built above is not used
            // in that case.
            if (!uchiwakeNo.HasValue)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.OK;
            }

            //--------処理開始
            WsCanMoveUchiwakeRet wsRet = null;
            // The local path is taken only when local data exists and this breakdown number has
            // already been loaded into it.
            if (HasLocalData && AcquiredUchiwakeList.Contains(uchiwakeNo))
            {
                wsRet = new WsCanMoveUchiwakeRet();
                // The three lambdas each assign a different property of wsRet. The LINQ queries
                // are deferred, so the filtering actually runs later, when Count, First or Any
                // enumerates them.
                Parallel.Invoke(() =>
                {
                    // The conditional binds looser than the ||. In room-office or
                    // construction-office mode, a row must also match MitsumoriRoomOfficeSeqNo; in
                    // any other mode, the second condition is simply true.
                    wsRet.UchiwakeInfList = UchiwakeData.UchiwakeList.Where(A => A.UCHIWAKE_NO == uchiwakeNo && 
                        (((App)(Application.Current)).IsRoomOfficeMode || ((App)(Application.Current)).IsConstructionOffice ? A.GUID_SEQ_NO == ((App)(Application.Current)).MitsumoriRoomOfficeSeqNo :  true)
                        ).Take(1).AsEnumerable();
                },
                () =>
                {
                    wsRet.UchiwakeDetailList = UchiwakeData.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == uchiwakeNo &&
                        (((App)(Application.Current)).IsRoomOfficeMode || ((App)(Application.Current)).IsConstructionOffice ? A.GUID_SEQ_NO == ((App)(Application.Current)).MitsumoriRoomOfficeSeqNo : true)
                        ).Take(1).AsEnumerable();
                },
                () =>
                {
                    // A level-judgement row is kept if it belongs to this breakdown directly, or
                    // if its MEISAI_NO is a line item under this breakdown.
                    wsRet.KaiJudge = UchiwakeData.KaiJudge.Where(A =>
                    {
                        bool haveUchiwakeJudge = A.UCHIWAKE_NO == uchiwakeNo;
                        bool haveMeisaiJudge = MeisaiData.MeisaiList.Any(B => B.UCHIWAKE_NO == uchiwakeNo && B.MEISAI_NO == A.MEISAI_NO);
                        return haveUchiwakeJudge || haveMeisaiJudge;
                    }).Take(1);
                });
            }
            else
            {
                var client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync(
                    null,
                    @"E010_Mitsumori.svc/CanMoveUchiwake",
                    udtPrm
                );

                // Enum.Parse throws if the status string is not a member name of
                // E010_CAN_MOVE_UCHIWAKE.
                string rtnStatus = ServiceUtility.GetStatus(response);

                // WSからの返却ステータスチェック
                if ((ServiceStatusConstant.E010_CAN_MOVE_UCHIWAKE)Enum.Parse(typeof(ServiceStatusConstant.E010_CAN_MOVE_UCHIWAKE), rtnStatus) ==
                    ServiceStatusConstant.E010_CAN_MOVE_UCHIWAKE.ERROR)
                {
                    // Only ERROR gives NG. Any other status falls through to reading the response
                    // body.
                    return CAN_MOVE_UCHIWAKE_MEISAI.NG;
                }

                wsRet = ServiceUtility.GetResponseObject<WsCanMoveUchiwakeRet>(response);
            }

            // No matching breakdown row, from either source, means the breakdown no longer exists.
            if (wsRet.UchiwakeInfList.Count() == 0)
            {
                return CAN_MOVE_UCHIWAKE_MEISAI.DELETED;
            }

            // The check uses only the first matching breakdown row, together with its detail rows.
            var rtn = judgeCanMoveUchiwake(wsRet.UchiwakeInfList.First(), wsRet.UchiwakeDetailList);

            // 編集不可の場合は処理無し
            if (!IsReadOnly && EditMode && rtn == CAN_MOVE_UCHIWAKE_MEISAI.OK)
            {
                // 工事区分が立て工事区かつ単価明細として編集しているか
                if ((E010_MitsumoriCommon.SHORI_MODE)ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TANKA &&
                    ShowKaisoMenuFlg)
                {
                    // 階層移動できるレベルか
                    // 階層判定フラグが立っている場合は移動可能
                    if (wsRet.KaiJudge.Take(1).Any(A => A.KAIHANTEI_FLG == true))
                    {
                        // Only the first KaiJudge row is inspected. If its KAIHANTEI_FLG is true,
                        // the move is allowed outright.
                        return CAN_MOVE_UCHIWAKE_MEISAI.OK;
                    }

                    // ---------------
                    // 内訳種別区分を判定
                    // ---------------
                    if (wsRet.UchiwakeInfList.First().UCHIWAKE_SHUBETSU_KBN == 3)
                    {
                        // When the flag is not set, shubetsu value 3 gives OK_SELECT. Any other
                        // value falls through to plain OK.
                        return CAN_MOVE_UCHIWAKE_MEISAI.OK_SELECT;
                    }
                }

                // An OK base result stays OK when not in TANKA mode, or when the level menu flag
                // is off.
                return CAN_MOVE_UCHIWAKE_MEISAI.OK;
            }
            // When the panel is not editable, or the base result is not OK, the base judgement is
            // returned unchanged.
            return rtn;
        }
        #endregion

        #region 階層区分の変更
        #endregion

        #region 明細が移動可能かを判定
        /// <summary>
        /// 明細が移動可能かを判定
        /// </summary>
        /// <param name="prm">検索結果データ</param>
        /// <returns>移動判定結果</returns>
        private async Task<CAN_MOVE_UCHIWAKE_MEISAI> canMoveMeisaiAsync(UdtMeisaiSearchRet prm)
        {
            //--------パラメータ設定
            WsMeisaiInfAndDetailRet wsRet = null;

            // Each case first tries to settle the answer from local data. A break falls through to
            // the server call, and so does any DataKbn other than these two.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // DefaultIfEmpty(null).First() yields null when no row matches.
                    var udtOyaUchiwake = UchiwakeData.UchiwakeList
                        .Where(A => A.UCHIWAKE_NO == prm.UCHIWAKE_NO)
                        .DefaultIfEmpty(null).First();
                    if (udtOyaUchiwake != null)
                    {
                        // A locally found parent breakdown fully decides the result, with no
                        // server call.
                        return judgeCanMoveOyaUchiwake(udtOyaUchiwake);
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var udtMeisai = MeisaiData.MeisaiList
                        .Where(A => A.MEISAI_NO == prm.MEISAI_NO)
                        .DefaultIfEmpty(null).First();
                    // An UPDATE_CD of "D" marks a locally deleted row.
                    if (udtMeisai != null && udtMeisai.UPDATE_CD == "D")
                    {
                        return CAN_MOVE_UCHIWAKE_MEISAI.DELETED;
                    }
                    // The HasValue test means a null OYA_MEISAI_NO never matches a line item whose
                    // MEISAI_NO is also null.
                    var udtOya = MeisaiData.MeisaiList
                        .Where(A => A.MEISAI_NO == prm.OYA_MEISAI_NO && A.MEISAI_NO.HasValue)
                        .DefaultIfEmpty(null).First();
                    if (udtOya != null)
                    {
                        if (udtOya.UPDATE_CD == "D")
                        {
                            return CAN_MOVE_UCHIWAKE_MEISAI.DELETED;
                        }
                        // A result object is built from the parent and its detail rows, in the
                        // same shape the service returns, so judgeCanMoveMeisai works on either
                        // source.
                        wsRet = new WsMeisaiInfAndDetailRet();
                        wsRet.OyaMeisaiInfList = new List<UdtIOMeisaiInf> { udtOya };
                        wsRet.OyaMeisaiDetailList = MeisaiData.MeisaiDetailList
                            .Where(A => A.MEISAI_NO == udtOya.MEISAI_NO)
                            .ToArray();
                        return judgeCanMoveMeisai(wsRet);
                    }
                    // If the parent is not found locally, the check falls through to the server
                    // call.
                    break;
            }

            var wsPrm = new WsMeisaiInfAndDetailPrm
            {
                BUKEN_NO = prm.BUKEN_NO,
                UCHIWAKE_NO = prm.UCHIWAKE_NO,
                OYA_MEISAI_NO = prm.OYA_MEISAI_NO,
                MEISAI_NO = prm.MEISAI_NO
            };

            //--------通信処理
            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(
                null,
                @"E010_Mitsumori.svc/GetMeisaiInfAndDetail",
                wsPrm
            );

            // Enum.Parse throws if the status string is not a member name of
            // E010_GET_MEISAI_INF_AND_DETAIL.
            string rtnStatus = ServiceUtility.GetStatus(response);

            // WSからの返却ステータスチェック
            if ((ServiceStatusConstant.E010_GET_MEISAI_INF_AND_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_INF_AND_DETAIL), rtnStatus) ==
                ServiceStatusConstant.E010_GET_MEISAI_INF_AND_DETAIL.ERROR)
            {
                // Only ERROR gives NG. Any other status falls through to reading the response
                // body.
                return CAN_MOVE_UCHIWAKE_MEISAI.NG;
            }

            wsRet = ServiceUtility.GetResponseObject<WsMeisaiInfAndDetailRet>(response);

            // 削除済みの場合
            if (wsRet.MeisaiInfList.Count() == 0)
            {
                // An empty MeisaiInfList in the service response is treated as the line item
                // having been deleted on the server.
                return CAN_MOVE_UCHIWAKE_MEISAI.DELETED;
            }

            // 親明細がある場合のみ親の状態で判定
            if (prm.OYA_MEISAI_NO.HasValue)
            {
                // When there is a parent, the parent's state as returned by the service decides
                // the result.
                return judgeCanMoveMeisai(wsRet);
            }

            // 親明細が無い明細は移動可
            return CAN_MOVE_UCHIWAKE_MEISAI.OK;
        }
        #endregion

        #endregion

        #endregion
    }
}
