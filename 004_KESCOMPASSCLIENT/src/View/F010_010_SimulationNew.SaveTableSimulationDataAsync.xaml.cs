/*
 * Part of the simulation window. One method gathers the rows of each calcData item whose
 * changeFlag is true into a new updSimulationData, posts it to UpdateSimulationNew and, unless the
 * returned status is Failure, stores the assembled meisai info in meisaiInfData and sets
 * saveafter_shokeihisaveFlg. It awaits getIsshikiUwagakiList and getKamokuList before the loop,
 * which reads buzaiIchiranInf and kamokuListRet. The second method loads rounding-rule details
 * from one of two service calls, chosen by whether bukenInfo has a BUKEN_NO, and returns null when
 * its status check fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Helpers;
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// テーブル反映押下時処理
        /// </summary>
        private async Task<bool> saveTableSimulationDataAsync()
        {
            //テーブルに表示されている建物の全価格情報
            updSimulationData = new WsSimulationData();
            // Every list starts empty, so each Concat in the loop has a non-null source, and a
            // call with no changed items sends empty lists.
            updSimulationData.meisaiDetailYukoList = new List<UdtIOMeisaiDetailYuko>();
            updSimulationData.uchiwakeKeihiList = new List<UdtUchiwakeKeihiInf>();
            updSimulationData.kohiDetailList = new List<UdtKohiDetail>();
            updSimulationData.ishikiDetailList = new List<UdtIshikiDetail>();
            updSimulationData.setsubiSimulationList = new List<UdtSetsubiSimulationInf>();
            updSimulationData.meisaiInfYukoList = new List<UdtIOMeisaiInfYuko>();

            //部材一覧取得
            await getIsshikiUwagakiList();
            // Both awaits finish before the loop starts.
            await getKamokuList();

            // Items whose changeFlag is not true add nothing to the request.
            foreach (var item in calcData)
            {
                //金額チップ変更時、現有見積の工法を画面の金額チップと同じにする
                if (item.changeFlag == true)
                {
                    foreach (var meisaiDetailYukoSaki in item.meisaiDetailYukoListSaki)
                    {
                        // Null entries are left alone here but are still chained into
                        // meisaiDetailYukoList below.
                        if (meisaiDetailYukoSaki != null)
                        {
                            //遷移前と遷移後が同じ時は現有見積は比較的のまま
                            if ((int)source.SelectedValue == (int)dest.SelectedValue)
                            {
                                // Both casts need SelectedValue of source and dest to be a boxed
                                // int. When they are equal, both link-origin fields are cleared.
                                meisaiDetailYukoSaki.MEISAI_SU_RENDO_MOTO_TEI_KBN = null;
                                meisaiDetailYukoSaki.MEISAI_TN_RENDO_MOTO_TEI_KBN = null;
                            }
                            else
                            {
                                //遷移前と遷移後が違うとき
                                meisaiDetailYukoSaki.MEISAI_SU_RENDO_MOTO_TEI_KBN = (int)source.SelectedValue;
                                // Rows whose MEISAI_KIN_UCHI_KBN is 9 get only the quantity link
                                // from source; their unit-price link keeps its previous value.
                                if (meisaiDetailYukoSaki.MEISAI_KIN_UCHI_KBN != 9)
                                {
                                    meisaiDetailYukoSaki.MEISAI_TN_RENDO_MOTO_TEI_KBN = (int)source.SelectedValue;
                                }
                            }
                        }
                    }

                    //代入
                    updSimulationData.meisaiDetailYukoList = updSimulationData.meisaiDetailYukoList.Concat(item.meisaiDetailYukoListSaki);
                    // Concat is deferred, so the item lists are chained rather than copied and are
                    // read only when the sequence is enumerated.
                    updSimulationData.uchiwakeKeihiList = updSimulationData.uchiwakeKeihiList.Concat(item.uchiwakeKeihiListSaki);
                    // Unlike the other lists, kohi details come from the Moto side of the item.
                    updSimulationData.kohiDetailList = updSimulationData.kohiDetailList.Concat(item.kohiDetailListMoto);
                    updSimulationData.ishikiDetailList = updSimulationData.ishikiDetailList.Concat(item.ishikiDetailListSaki);
                    // The first non-empty setsubi list is taken whole. A later item's list is
                    // appended only when no existing entry matches its first entry on
                    // SIM_GROUP_CD, SIM_FROM_MOTO_TEI_KBN and SIM_TO_MOTO_TEI_KBN. Example: with A
                    // 1→2 already present, an item starting with A 1→2 is skipped and one starting
                    // with A 1→3 is appended.
                    if (!updSimulationData.setsubiSimulationList.Any()) {
                        updSimulationData.setsubiSimulationList = updSimulationData.setsubiSimulationList.Concat(item.setsubiSimulationList);
                    } else if (updSimulationData.setsubiSimulationList.Any() && !updSimulationData.setsubiSimulationList.Any(x => item.setsubiSimulationList.Any()
                            && x.SIM_GROUP_CD == item.setsubiSimulationList.First().SIM_GROUP_CD
                            && x.SIM_FROM_MOTO_TEI_KBN == item.setsubiSimulationList.First().SIM_FROM_MOTO_TEI_KBN
                            && x.SIM_TO_MOTO_TEI_KBN == item.setsubiSimulationList.First().SIM_TO_MOTO_TEI_KBN)
                            ) {
                        updSimulationData.setsubiSimulationList = updSimulationData.setsubiSimulationList.Concat(item.setsubiSimulationList);
                    }
                    //見積根拠ALLを作成
                    if(item.meisaiInfYukoList.Any() && item.meisaiInfYukoList.First().TEI_KAKERITSU_CD != "(未設定)  ") {
                        // The list is added only when it is non-empty and its first entry's code
                        // differs from the placeholder literal, trailing spaces included. Later
                        // entries are not checked.
                        updSimulationData.meisaiInfYukoList = updSimulationData.meisaiInfYukoList.Concat(item.meisaiInfYukoList);
                    }
                    var meisaiInfYukoList = new List<UdtIOMeisaiInfYuko>();
                    foreach (var data in item.meisaiDispOnlyList) {
                        // Each display-only row becomes a minimal meisai record holding only
                        // BUKEN_NO from bukenInfo plus the rate code, rate name and maker.
                        UdtIOMeisaiInfYuko meisaiInfYuko = new UdtIOMeisaiInfYuko();
                        meisaiInfYuko.BUKEN_NO = bukenInfo.BUKEN_NO;
                        meisaiInfYuko.TEI_KAKERITSU_CD = data.TEI_KAKERITSU_CD;
                        meisaiInfYuko.TEI_KAKERITSU_NM = data.TEI_KAKERITSU_NM;
                        meisaiInfYuko.MAKER_NM = data.MAKER_NM;
                        meisaiInfYukoList.Add(meisaiInfYuko);
                    }
                    // If the item has no display-only rows, nothing is chained.
                    if(meisaiInfYukoList.Count > 0) {
                        updSimulationData.meisaiInfYukoList = updSimulationData.meisaiInfYukoList.Concat(meisaiInfYukoList);
                    }
                    // The same settings value is assigned on every changed item.
                    updSimulationData.ishikiNashiColor = K_ESCOMPASS_CLIENT.Properties.Settings.Default.ISHIKI_NASHI_COLOR;

                    var buzaiQuery = from buzai_z in this.buzaiIchiranInf select buzai_z;
                    var buzaiList = buzaiQuery.ToList();
                    var kamoku = from kamoku_z in this.kamokuListRet select kamoku_z;
                    var kamokuList = kamoku.ToList();
                    string kamokuDenki = null;
                    string kamokuEisei = null;
                    string kamokuKuucho = null;
                    if (kamokuList != null)
                    {
                        // Kamoku codes are taken by position as denki, eisei and kuucho. With only
                        // two entries, kamokuKuucho stays null.
                        kamokuDenki = kamokuList.Count > 0 ? kamokuList[0].KAMOKU_CD : null;
                        kamokuEisei = kamokuList.Count > 1 ? kamokuList[1].KAMOKU_CD : null;
                        kamokuKuucho = kamokuList.Count > 2 ? kamokuList[2].KAMOKU_CD : null;
                    }
                    // 設備のみだけdeepCopyする
                    this.queryBuzaiDenki = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<IList<UdtReadIsshikiUwagakiListRet>>(buzaiList);
                    foreach (var buzai in this.queryBuzaiDenki)
                    {
                        buzai.KAMOKU_CD = kamokuDenki;
                    }

                    this.queryBuzaiEisei = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<IList<UdtReadIsshikiUwagakiListRet>>(buzaiList);
                    foreach (var buzai in this.queryBuzaiEisei)
                    {
                        buzai.KAMOKU_CD = kamokuEisei;
                    }
                    this.queryBuzaiKuucho = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<IList<UdtReadIsshikiUwagakiListRet>>(buzaiList);
                    foreach (var buzai in this.queryBuzaiKuucho)
                    {
                        buzai.KAMOKU_CD = kamokuKuucho;
                    }

                    // RowUwagakiKbn holds the buzai rows three times, in the order denki, eisei,
                    // kuucho. With 4 rows it gets 12. It is rebuilt for each changed item from the
                    // same fields, so the last build is the one sent.
                    var wk = this.queryBuzaiDenki;
                    wk = wk.Concat(this.queryBuzaiEisei).ToList();
                    wk = wk.Concat(this.queryBuzaiKuucho).ToList();
                    updSimulationData.RowUwagakiKbn = wk;
                }
            }

            //DB更新
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "F010_Simulation.svc/UpdateSimulationNew", updSimulationData);
            // Enum.Parse throws if the status string is not a member name. Any member other than
            // Failure counts as success.
            var result = ServiceUtility.GetStatus(response);
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.Failure
                    != (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA)
                        Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA), result))
            {
                //明細情報をセット
                this.meisaiInfData = updSimulationData.meisaiInfYukoList.ToArray();
                // ToArray enumerates the Concat chain, so meisaiInfData holds the records as they
                // are at this point.
                saveafter_shokeihisaveFlg = true; //物件見積保存後フラグ
                return true;
            }
            else
            {
                // On Failure, updSimulationData stays assigned but meisaiInfData and the flag are
                // left unchanged.
                return false;
            }
        }

        /// <summary>
        /// 見積規定情報を取得する
        /// </summary>
        /// <param name="bukenNo"></param>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnInfAsync(int? bukenNo)
        {
            var httpClient = EsHttpClient.Instance;

            IEnumerable<UdtMstHasuKbnDetail> mstHasuChoseiKbnInfDetails = null;
            HttpResponseMessage response = null;
            string result = null;
            // The branch reads bukenInfo.BUKEN_NO, not the bukenNo parameter.
            if (bukenInfo.BUKEN_NO == null)
            {
                //物件ではない場合はマスタメンテより見積規定情報を取得

                response = await httpClient.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList");
                result = ServiceUtility.GetStatus(response);
                // The master-maintenance path accepts only Success.
                if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Success.Equals(
                        (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), result)))
                {
                    mstHasuChoseiKbnInfDetails = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
                }
            }
            else
            {
                response = await httpClient.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", bukenInfo.BUKEN_NO);
                result = ServiceUtility.GetStatus(response);
                // The per-buken path accepts any status except Failure, so it is looser than the
                // master branch.
                if (!K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Failure.Equals(
                        (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), result)))
                {
                    mstHasuChoseiKbnInfDetails = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
                }
            }
            // Null whenever the status check rejects the response.
            return mstHasuChoseiKbnInfDetails;
        }
    }
}
