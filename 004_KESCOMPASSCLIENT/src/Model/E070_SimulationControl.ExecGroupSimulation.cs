/*
 * Sends a group simulation, which carries entries from a source classification to a target
 * classification, to the web service, and fetches existing group simulation data. The asynchronous
 * entry point validates input, then execGroupSimulation rebuilds the shared GroupSimulationPrm
 * list from the two combo box selections, picks a request mode, posts the request and clears
 * IsUpdate on a non-error reply. GetGroupSimulationAsync reads data back for a key and returns
 * null on any status other than success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        /// <summary>
        /// グループシミュレーションを実行する
        /// </summary>
        public async Task<bool> executeGroupSimulationAsync(bool isExecute)
        {
            // A failed input check returns false before any parameter list is rebuilt or any
            // request is sent.
            if (!CheckInput(isExecute)) return false;

            if (!await execGroupSimulation(isExecute)) return false;
            return true;
        }

        /// <summary>
        /// グループシミュレーションを実行する
        /// </summary>
        /// <param name="isExecute">発効の場合、true</param>
        public async Task<bool> execGroupSimulation(bool isExecute)
        {
            // グループシミュレーション情報
            var moto = Panel.selectKbn_1.SelectedItem as UdtHanyoNameRet;
            var saki = Panel.selectKbn_2.SelectedItem as UdtHanyoNameRet;

            // The shared field is reassigned to hold only entries marked "D", discarding any
            // others before makeGroupSimulationPrm works on the list for the target
            // classification.
            GroupSimulationPrm = GroupSimulationPrm.Where(p => p.UPDATE_CD == "D").ToList();

            // saki comes from an as-cast and is dereferenced here without a null check.
            makeGroupSimulationPrm(saki.HANYO_MEISHO_KBN, isExecute);

            // 発効可能な情報が1件もない場合
            if (GroupSimulationPrm.Count == 0) return true;

            // GroupSimulationサービス引数
            var wsWriteGroupSimulationPrm = new WsWriteGroupSimulationPrm();

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                var dalrivo_com = new DALRIVO_common();

                // Under the DALRIVO option, mode 2/3 is used instead of 0/1 in two cases: a
                // non-Tei estimate moving to kbn 0, or a Tei estimate moving to kbn 1. All other
                // combinations fall back to 0/1.
                if (!dalrivo_com.IsTeiBuken_DALRIVO(Panel.BukenInfo.MITSUMORICODE_TXT) && saki.HANYO_MEISHO_KBN == 0)
                {
                    // Example: executing a non-Tei estimate into kbn 0 sends mode 2, while a
                    // preview of the same move sends mode 3.
                    wsWriteGroupSimulationPrm.Mode = isExecute ? 2 : 3;
                }
                else if (dalrivo_com.IsTeiBuken_DALRIVO(Panel.BukenInfo.MITSUMORICODE_TXT) && saki.HANYO_MEISHO_KBN == 1)
                {
                    wsWriteGroupSimulationPrm.Mode = isExecute ? 2 : 3;
                }
                else
                {
                    wsWriteGroupSimulationPrm.Mode = isExecute ? 0 : 1;
                }
            }
            else
            {
                // Without the option, executing sends mode 0 and any other call sends mode 1.
                wsWriteGroupSimulationPrm.Mode = isExecute ? 0 : 1;
            }

            // Target is taken from the first original row only: 0 when its UCHIWAKE_NO is null,
            // otherwise 1; First throws if OrgGroupSimulation is empty.
            wsWriteGroupSimulationPrm.Target = OrgGroupSimulation.First().UCHIWAKE_NO == null ? 0 : 1;
            wsWriteGroupSimulationPrm.InMotoTeiKbn = moto.HANYO_MEISHO_KBN;
            wsWriteGroupSimulationPrm.OutMotoTeiKbn = saki.HANYO_MEISHO_KBN;
            wsWriteGroupSimulationPrm.GroupSimulationList = GroupSimulationPrm.ToArray();

            EsHttpClient httpClient = EsHttpClient.Instance;

            HttpResponseMessage response = await httpClient.SendRequestAsync(Win, "E010_Mitsumori.svc/WriteGroupSimulationData", wsWriteGroupSimulationPrm);

            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is not a member name, and only ERROR returns
            // false; every other parsed status carries on.
            if ((ServiceStatusConstant.E010_WRITE_GROUP_SIMULATION)Enum.Parse(
                typeof(ServiceStatusConstant.E010_WRITE_GROUP_SIMULATION), status) == ServiceStatusConstant.E010_WRITE_GROUP_SIMULATION.ERROR)
            {
                return false;
            }

            // The pending-change flag is cleared only after the request did not end in ERROR.
            this.IsUpdate = false;

            // The caller's result is the boolean in the response body, not just the status.
            return ServiceUtility.GetResponseObject<bool>(response);
        }

        /// <summary>
        /// GetGroupSimulationサービスにアクセスし、グループシミュレーション情報を取得する
        /// </summary>
        public async Task<WsGroupSimulationData> GetGroupSimulationAsync(UdtKeyBukenUchiwakePrm prm)
        {
            EsHttpClient httpClient = EsHttpClient.Instance;

            // No window is passed here, unlike the write request.
            HttpResponseMessage response = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetGroupSimulationData", prm);

            string status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.E010_GET_GROUP_SIMULATION)Enum.Parse(
                typeof(ServiceStatusConstant.E010_GET_GROUP_SIMULATION), status))
            {
                case ServiceStatusConstant.E010_GET_GROUP_SIMULATION.SUCCESS:

                    return ServiceUtility.GetResponseObject<WsGroupSimulationData>(response);

                // Every status other than SUCCESS yields null, so callers must check for null
                // before using the result.
                default:
                    return null;
            }
        }

    }
}
