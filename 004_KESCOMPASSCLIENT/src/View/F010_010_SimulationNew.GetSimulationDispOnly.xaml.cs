/*
 * Gets simulation data from the F010_Simulation web service and records a grid cell's value before
 * it is edited. getSimulationDispOnly builds a query key from the property number, the source and
 * destination selectors, the selectedKeyValue array and the selected tree node. It posts that key
 * and returns the deserialized rows, or null on an ERROR status. SetDataToSimulationGridAsync
 * posts only the property number and lists the returned rows in a message box.
 * GcSpreadGrid_CellBeginEdit refills the shared opeRec field with the edited cell's position, row
 * number and prior value.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// Returns null only for the ERROR status. Any other status that Enum.Parse accepts leads
        /// to deserializing the response body.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtIOSimulationDispOnly>> getSimulationDispOnly()
        {
            // 画面項目値設定
            WsMeisaiDetailYukoListKey key = new WsMeisaiDetailYukoListKey();
            key.bukenNo = (int)this.bukenInfo.BUKEN_NO;
            // Both selectors must hold a value whose text is an integer. Otherwise int.Parse or
            // ToString throws before any request is sent.
            key.inMotoTeiKbn = (int)int.Parse(this.source.SelectedValue.ToString());
            key.outMotoTeiKbn = (int)int.Parse(this.dest.SelectedValue.ToString());
            // The indexes are not in order: element 2 is the aggregation key, and elements 0 and 1
            // are the two hierarchy keys. The array needs at least three entries.
            key.shukeiKey1 = this.selectedKeyValue[2];
            key.kaisoKey1 = this.selectedKeyValue[0];
            key.kaisoKey2 = this.selectedKeyValue[1];
            // Empty strings are the defaults. With no node selected, or a node whose codes are
            // null, the request carries "" instead of null.
            key.kaisoKey1Item = "";
            key.kaisoKey2Item = "";
            if (this.newSelectNode != null)
            {
                if (this.newSelectNode.Tree.Key1Cd == null)
                {
                    key.kaisoKey1Item = "";
                }
                else
                {
                    key.kaisoKey1Item = this.newSelectNode.Tree.Key1Cd;
                }
                if (this.newSelectNode.Tree.Key2Cd == null)
                {
                    key.kaisoKey2Item = "";
                }
                else
                {
                    key.kaisoKey2Item = this.newSelectNode.Tree.Key2Cd;
                }
            }


            // sp4対応----------->
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "F010_Simulation.svc/GetSimulationDispOnly", key);
            // <-----------sp4対応
            var status = ServiceUtility.GetStatus(response);
            // ステータスにより、処理を振り分ける
            switch ((ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_LIST), status))
            {
                case ServiceStatusConstant.F010_GET_SIMULATION_LIST.ERROR:
                    return null;
            }

            IEnumerable<UdtIOSimulationDispOnly> list = ServiceUtility.GetResponseObject<IEnumerable<UdtIOSimulationDispOnly>>(response);

            return list;
        }

        /// <summary>
        /// Returns false on an ERROR status and true otherwise, whether or not any rows came back.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> SetDataToSimulationGridAsync()
        {
            var key = new WsSimulationTreeKey();
            key.bukenNo = (int)this.bukenInfo.BUKEN_NO;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "F010_Simulation.svc/GetSimulationLite", key);
            var status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.F010_GET_SIMULATION_TREE)Enum.Parse(typeof(ServiceStatusConstant.F010_GET_SIMULATION_TREE), status))
            {
                case ServiceStatusConstant.F010_GET_SIMULATION_TREE.ERROR:
                    return false;
            }

            // The "all" node has null Key1Cd and Key2Cd. If such a node is newSelectNode,
            // getSimulationDispOnly sends empty item codes for it.
            VmTree<DObjSimulationTree> root = new VmTree<DObjSimulationTree>(new DObjSimulationTree());
            root.Tree.Key1Cd = null;
            root.Tree.Key2Cd = null;
            root.Tree.Name = Resource.Display.TXT_ALL;
            root.Tree.Path = "/" + Resource.Display.TXT_ALL;
            root.Children = new System.Collections.ObjectModel.ObservableCollection<VmTree<DObjSimulationTree>>();
            root.IsSelected = true;

            var out2 = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiDetailYuko>>(response);
            string s = string.Empty;
            if(out2 != null)
            {
                foreach (var item in out2)
                {
                    // Each row becomes one line: name, list price, NET, submitted price and line
                    // count. The "#,##0" format adds group separators and drops decimals, so
                    // 1234567 shows as "1,234,567". The count is cast to decimal so the same
                    // format can be used.
                    s = s + item.MEISAI_NM + " 定価:" + item.GYOSHA_TN.Value.ToString("#,##0") + " NET:" + item.KEIHIKOMI_TN.Value.ToString("#,##0") + " 提出:" + item.SATEI_TN.Value.ToString("#,##0") + " 行数:" + ((decimal)item.JUZOKU_GYOSU.Value).ToString("#,##0") + "\n";
                }
                // Shown whenever the body deserializes to non-null. An empty list gives an empty
                // box.
                MessageBox.Show(s);
            }

            return true;
        }

        /// <summary>
        /// Each edit start replaces the previous record, so only the most recent edit's
        /// before-state is held. Row numbers come from the DT_ROW_NO column rather than the grid
        /// row index.
        /// </summary>
        private async void GcSpreadGrid_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e)
        {
            CellPosition cellPosition = e.CellPosition;
            this.opeRec = new DObjOperationRecord();
            this.opeRec.cellPosition = new List<object>();
            this.opeRec.rowNo = new List<int>();
            this.opeRec.beforeData = new List<decimal?>();
            this.opeRec.afterData = new List<decimal?>();
            this.opeRec.beforeDatastr = new List<string>();
            this.opeRec.afterDatastr = new List<string>();
            this.opeRec.beforeDatastr = new List<string>();
            this.opeRec.afterDatastr = new List<string>();
            this.opeRec.isString = new List<bool>();
            this.opeRec.cellPosition.Add(cellPosition);
            var rowNo = (int)this.simulationSpread.Cells[cellPosition.Row, DT_ROW_NO].Value;
            this.opeRec.rowNo.Add(rowNo);
            // Columns 1, 2, 3 and 29 are kept as text through objToStr. Every other column goes
            // through the numeric path.
            if (cellPosition.Column == 29 || cellPosition.Column == 1 || cellPosition.Column == 2 || cellPosition.Column == 3)
            {
                var beforeDatastr = objToStr(this.simulationSpread.Cells[cellPosition.Row, cellPosition.Column].Value, true);
                this.opeRec.beforeDatastr.Add(beforeDatastr);
            }
            else
            {
                // A null cell stores null. A non-null value that does not parse as decimal adds
                // nothing, which leaves beforeData empty. For example, "12.5" is stored as 12.5m.
                if (this.simulationSpread.Cells[cellPosition.Row, cellPosition.Column].Value == null)
                {
                    this.opeRec.beforeData.Add(null);
                }
                else if (decimal.TryParse((this.simulationSpread.Cells[cellPosition.Row, cellPosition.Column].Value).ToString(), out decimal sCastRec1))
                {
                    this.opeRec.beforeData.Add(sCastRec1);
                }
            }
        }
    }
}
