/*
 * Fetches the simulation screen's data from HTTP service endpoints through the shared EsHttpClient
 * instance. Each method builds a request key from the window's current state: the property number,
 * the source and destination combo selections and the selectedKeyValue array. It then reads the
 * reply's status and returns null, or false, when that status parses to NG; otherwise it
 * deserializes the body. GetSimulationTree also builds an "all" root node, passes the rows to
 * setTreeViewItem and binds the result to the tree view. Most methods read selectedKeyValue index
 * 2, and the tree request reads indices 0 and 1, so the array needs at least three elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// Unlike the other requests, this one takes the property number from torikomiParameter
        /// rather than bukenInfo.
        /// </summary>
        private async Task<IEnumerable<UdtIOTeikakeritsuRtInf>> GetTabukenRtInfData()
        {
            WsMeisaiDetailYukoListKey data = new WsMeisaiDetailYukoListKey();
            data.bukenNo = new int?((int)this.torikomiParameter.BUKEN_NO);
            // int.Parse throws if the combo's selected value is not a numeric string, and ToString
            // throws if nothing is selected. The same applies to the destination combo.
            data.inMotoTeiKbn = new int?(int.Parse(this.source.SelectedValue.ToString()));
            data.outMotoTeiKbn = new int?(int.Parse(this.dest.SelectedValue.ToString()));
            data.shukeiKey1 = new int?(this.selectedKeyValue[2]);

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync(this, "F010_Simulation.svc/GetTabukenRtInfData", data);

            string jsonCode = ServiceUtility.GetStatus(response);
            // Enum.Parse throws when the status text matches no member of the enum. Only NG
            // returns null; every other parsed status falls through to deserialization.
            if (ServiceStatusConstant.F010_GET_SIMULATION_LIST.NG == (ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_LIST), jsonCode))
            {
                return null;
            }

            // The caller must handle null, which means an NG status, separately from an empty
            // sequence.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOTeikakeritsuRtInf>>(response);
        }
        /// <summary>
        /// Sends only the property number; the combo selections and selectedKeyValue play no part
        /// in this request.
        /// </summary>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> GetBukenSeteiData()
        {
            WsMeisaiDetailYukoListKey data = new WsMeisaiDetailYukoListKey();
            data.bukenNo = new int?((int)this.bukenInfo.BUKEN_NO);

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync(this, "F010_Simulation.svc/GetBukenSeteiData", data);

            string jsonCode = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG == (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), jsonCode))
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(response);
        }
        /// <summary>
        /// Sends the caller's list of name parameters together with an option code in one request,
        /// and returns the matching name rows.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            WsHanyoMeisho data = new WsHanyoMeisho();
            data.HanyoMeishoList = kbnMeiList;
            data.OptionCd = new int?(KengenUtility.GetOptionCode());

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", data);

            string jsonCode = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG == (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), jsonCode))
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// Builds the same key as GetTabukenRtInfData, except that the property number comes from
        /// bukenInfo. It calls the GetSimulationData2 endpoint.
        /// </summary>
        private async Task<WsSimulationData> GetSimulationData()
        {
            WsMeisaiDetailYukoListKey data = new WsMeisaiDetailYukoListKey();
            data.bukenNo = new int?((int)this.bukenInfo.BUKEN_NO);
            data.inMotoTeiKbn = new int?(int.Parse(this.source.SelectedValue.ToString()));
            data.outMotoTeiKbn = new int?(int.Parse(this.dest.SelectedValue.ToString()));
            data.shukeiKey1 = new int?(this.selectedKeyValue[2]);

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync(this, "F010_Simulation.svc/GetSimulationData2", data);
            string jsonCode = ServiceUtility.GetStatus(response);

            if (ServiceStatusConstant.F010_GET_SIMULATION_LIST.NG == (ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_LIST), jsonCode))
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsSimulationData>(response);
        }

        /// <summary>
        /// Takes the in and out kinds from the inMotoKbn and outMotoKbn fields instead of parsing
        /// the combos, so those fields must be set before the call. It also passes no owner window
        /// to SendRequestAsync, unlike the other methods.
        /// </summary>
        private async Task<WsSimulationData> GetMiseteiSimulationData()
        {
            WsMeisaiDetailYukoListKey data = new WsMeisaiDetailYukoListKey();
            data.bukenNo = new int?((int)this.bukenInfo.BUKEN_NO);
            data.inMotoTeiKbn = new int?(this.inMotoKbn);
            data.outMotoTeiKbn = new int?(this.outMotoKbn);
            data.shukeiKey1 = new int?(this.selectedKeyValue[2]);

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync((Window)null, "F010_Simulation.svc/GetSimulationData2", data);
            string jsonCode = ServiceUtility.GetStatus(response);

            if (ServiceStatusConstant.F010_GET_SIMULATION_LIST.NG == (ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_LIST), jsonCode))
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsSimulationData>(response);
        }

        /// <summary>
        /// Returns false on an NG status without touching the tree. On success it replaces the tree
        /// view's items and returns true.
        /// </summary>
        private async Task<bool> GetSimulationTree()
        {
            WsSimulationTreeKey data = new WsSimulationTreeKey();
            data.bukenNo = new int?((int)this.bukenInfo.BUKEN_NO);
            data.kaisoKey1 = new int?(this.selectedKeyValue[0]);
            // A non-positive second key leaves kaisoKey2 null in the request. For example,
            // selectedKeyValue {5, 0, 12} sends kaisoKey1 5 and no kaisoKey2.
            if (this.selectedKeyValue[1] > 0)
            {
                data.kaisoKey2 = new int?(this.selectedKeyValue[1]);
            }

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync(this, "F010_Simulation.svc/GetSimulationTree", data);

            string jsonCode = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.F010_GET_SIMULATION_TREE.NG == (ServiceStatusConstant.F010_GET_SIMULATION_TREE)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_TREE), jsonCode))
            {
                return false;
            }

            // The synthetic root has null key codes, the "all" caption as its name and "/" plus
            // that caption as its path, so it stands above every returned row.
            VmTree<DObjSimulationTree> root = new VmTree<DObjSimulationTree>(new DObjSimulationTree());
            root.Tree.Key1Cd = null;
            root.Tree.Key2Cd = null;
            root.Tree.Name = Display.TXT_ALL;
            root.Tree.Path = "/" + Display.TXT_ALL;
            // The root starts with an empty child collection and is marked selected before
            // setTreeViewItem receives it with the deserialized rows.
            root.Children = new ObservableCollection<VmTree<DObjSimulationTree>>(new VmTree<DObjSimulationTree>[0]);
            root.IsSelected = true;

            this.setTreeViewItem(ServiceUtility.GetResponseObject<IEnumerable<UdtSimulationTreeRet>>(response), root);

            // Wrapping the root in a one-element list makes the tree show a single top-level node.
            List<VmTree<DObjSimulationTree>> rootList = new List<VmTree<DObjSimulationTree>>() { root };

            this.simulationTree.ItemsSource = rootList;

            return true;
        }
        /// <summary>
        /// Sends the same key as GetSimulationData but calls a different endpoint and returns
        /// display-only rows. Like the other methods, it yields null on an NG status.
        /// </summary>
        private async Task<IEnumerable<UdtIOSimulationDispOnly>> GetSimulationDispDataAsync()
        {
            WsMeisaiDetailYukoListKey data = new WsMeisaiDetailYukoListKey();
            data.bukenNo = new int?((int)this.bukenInfo.BUKEN_NO);
            data.inMotoTeiKbn = new int?(int.Parse(this.source.SelectedValue.ToString()));
            data.outMotoTeiKbn = new int?(int.Parse(this.dest.SelectedValue.ToString()));
            data.shukeiKey1 = new int?(this.selectedKeyValue[2]);

            EsHttpClient instance = EsHttpClient.Instance;
            HttpResponseMessage response = await instance.SendRequestAsync(this, "F010_Simulation.svc/GetSimulationDispDataAsync", data);
            string jsonCode = ServiceUtility.GetStatus(response);

            if (ServiceStatusConstant.F010_GET_SIMULATION_LIST.NG == (ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_LIST), jsonCode))
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOSimulationDispOnly>>(response);
        }
    }
}
