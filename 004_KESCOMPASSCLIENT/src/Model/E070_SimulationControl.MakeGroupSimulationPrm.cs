/*
 * Turns the group rows of the simulation screen into insert and update parameters collected in
 * GroupSimulationPrm, and maps detail and summary rows to and from their list positions.
 * makeGroupSimulationPrm walks the merged group view and compares each row with its original
 * records per END_UCHIWAKE_NO. It appends one parameter for each insert or update that is needed.
 * With isExecute it also writes the simulation values for saki, then clears amounts on the
 * parameters covered by an all-items or has-group row that carries its own values. The three
 * lookup methods read MeisaiSimView or ShukeiSimView by position and share no state with the
 * parameter builder.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// シミュレーション画面の勘定科目の管理を行うクラス
    /// </summary>
    internal partial class E070_SimulationControl
    {
        /// <summary>
        /// The method only appends to GroupSimulationPrm and never clears it. The breakdown number
        /// of the first original record is the one each update is matched against and each new
        /// record receives; First() throws if OrgGroupSimulation is empty.
        /// </summary>
        private void makeGroupSimulationPrm(int? saki, bool isExecute)
        {
            VmGroupSimulationView[] chkList = concatGroupSimulationView(this.GroupSimulationView);
            long? pUchiwakeNo = this.OrgGroupSimulation.First().UCHIWAKE_NO;

            foreach(VmGroupSimulationView item in chkList)
            {
                // A view row with no original records is new, so it gets one insert parameter
                // placed under the current breakdown number.
                if (item.OrgGroupSimulation == null)
                {
                    var addprm = this.makeInsertPrm(item, pUchiwakeNo, saki, isExecute);
                    addprm.END_UCHIWAKE_NO = pUchiwakeNo;
                    this.GroupSimulationPrm.Add(addprm);
                    continue;
                }

                var org = item.OrgGroupSimulation.First();
                // Outside execution an unchanged row produces nothing. During execution every
                // existing row is rewritten so its simulation values are stored.
                if (isExecute != true && this.IsSameData(item, item.OrgGroupSimulation) == true)
                {
                    continue;
                }

                // Original records are handled per END_UCHIWAKE_NO, so each end breakdown gets its
                // own parameter.
                var orgUchiwakeGroup = item.OrgGroupSimulation.GroupBy(g => g.END_UCHIWAKE_NO);
                foreach(var orgUchiwake in orgUchiwakeGroup)
                {
                    var updTarget = orgUchiwake.Where(g => g.UCHIWAKE_NO == pUchiwakeNo).FirstOrDefault();

                    // There is no record for the current breakdown under this end breakdown, so
                    // one is inserted, with the first original record's code and group names kept
                    // as its BEFORE_ values.
                    if (updTarget == null)
                    {
                        var addprm = makeInsertPrm(item, pUchiwakeNo, saki, isExecute);
                        addprm.END_UCHIWAKE_NO = orgUchiwake.Key;
                        addprm.BEFORE_SHUKEI_1_CODE_TXT = org.SHUKEI_1_CODE_TXT;
                        addprm.BEFORE_SHUKEI_GROUP_1_NM_UE = org.SHUKEI_GROUP_1_NM_UE;
                        addprm.BEFORE_SHUKEI_GROUP_1_NM_SHITA = org.SHUKEI_GROUP_1_NM_SHITA;
                        addprm.BEFORE_SHUKEI_GROUP_2_NM_UE = org.SHUKEI_GROUP_2_NM_UE;
                        addprm.BEFORE_SHUKEI_GROUP_2_NM_SHITA = org.SHUKEI_GROUP_2_NM_SHITA;
                        addprm.BEFORE_SHUKEI_GROUP_3_NM_UE = org.SHUKEI_GROUP_3_NM_UE;
                        addprm.BEFORE_SHUKEI_GROUP_3_NM_SHITA = org.SHUKEI_GROUP_3_NM_SHITA;
                        addprm.BEFORE_SHUKEI_GROUP_4_NM_UE = org.SHUKEI_GROUP_4_NM_UE;
                        addprm.BEFORE_SHUKEI_GROUP_4_NM_SHITA = org.SHUKEI_GROUP_4_NM_SHITA;
                        addprm.BEFORE_SHUKEI_GROUP_5_NM_UE = org.SHUKEI_GROUP_5_NM_UE;
                        addprm.BEFORE_SHUKEI_GROUP_5_NM_SHITA = org.SHUKEI_GROUP_5_NM_SHITA;

                        this.GroupSimulationPrm.Add(addprm);
                        continue;
                    }

                    var updPrm = this.convPrm(updTarget);
                    updPrm.UPDATE_CD = "U";

                    // Only rows with InputKbn 1 take the edited code and names, and blank texts
                    // become null via convEmptyToNull.
                    if (item.InputKbn == 1)
                    {
                        updPrm.SHUKEI_1_CODE_TXT = item.GroupCd;
                        updPrm.SHUKEI_GROUP_1_NM_UE = convEmptyToNull(item.GroupNameUe);
                        updPrm.SHUKEI_GROUP_1_NM_SHITA = convEmptyToNull(item.GroupNameShita);
                        updPrm.SHUKEI_GROUP_2_NM_UE = convEmptyToNull(item.GyoshaNameUe);
                        updPrm.SHUKEI_GROUP_2_NM_SHITA = convEmptyToNull(item.GyoshaNameShita);
                        updPrm.SHUKEI_GROUP_3_NM_UE = convEmptyToNull(item.KakeRateUe);
                        updPrm.SHUKEI_GROUP_3_NM_SHITA = convEmptyToNull(item.KakeRateShita);
                    }

                    if (isExecute)
                    {
                        this.setGroupMotoTeiData(updPrm, PROP_NAME_HASUCHOSEICD, saki, item.HasuChoseiCd);
                        this.setGroupMotoTeiData(updPrm, PROP_NAME_SOGAKUKG, saki, item.SogakuKg);
                        // The rate comes from the amounts when both are present and the base is
                        // non-zero; for example, SogakuKg 150 over KeisanMotoShukeiKg 120 gives
                        // 1.25. Otherwise the entered TnHenkoRt is stored, which also avoids a
                        // division by zero.
                        if (item.SogakuKg != null && (item.KeisanMotoShukeiKg != null && item.KeisanMotoShukeiKg != 0))
                        {
                            decimal? val = item.SogakuKg / item.KeisanMotoShukeiKg;
                            this.setGroupMotoTeiData(updPrm, PROP_NAME_TNHENKORT, saki, val);
                        }
                        else
                        {
                            this.setGroupMotoTeiData(updPrm, PROP_NAME_TNHENKORT, saki, item.TnHenkoRt);
                        }
                    }

                    this.GroupSimulationPrm.Add(updPrm);
                }
            }

            if (isExecute)
            {
                // Among InputKbn 0 rows, this finds the all-items row and the has-group row by the
                // code of their first original record.
                var allGrouping = chkList.Where(p => p.InputKbn == 0);
                var allGroup  = allGrouping.Where(p => p.OrgGroupSimulation.First().SHUKEI_1_CODE_TXT == SHUKEI_CODE_ALL).FirstOrDefault();
                var chkGroup  = allGrouping.Where(p => p.OrgGroupSimulation.First().SHUKEI_1_CODE_TXT == SHUKEI_CODE_HASGROUP).FirstOrDefault();

                // An amount or rate on the all-items row takes precedence and is cleared from
                // every other parameter, InputKbn 1 ones included. Only when that row has neither
                // is the has-group row checked, and it clears the values of InputKbn 1 parameters
                // only.
                if (allGroup != null && (allGroup.SogakuKg != null || allGroup.TnHenkoRt != null))
                {
                    var delTarget = this.GroupSimulationPrm.Where(p => !(p.INPUT_KBN == 0 && p.SHUKEI_1_CODE_TXT == SHUKEI_CODE_ALL));

                    foreach(var d in delTarget)
                    {
                        this.setGroupMotoTeiData(d, PROP_NAME_SOGAKUKG, saki, null);
                        this.setGroupMotoTeiData(d, PROP_NAME_TNHENKORT, saki, null);
                    }
                }
                else if(chkGroup != null)
                {
                    if (chkGroup.SogakuKg != null || chkGroup.TnHenkoRt != null)
                    {
                        var delTarget = this.GroupSimulationPrm.Where(p => p.INPUT_KBN == 1);

                        foreach (var d in delTarget)
                        {
                            this.setGroupMotoTeiData(d, PROP_NAME_SOGAKUKG, saki, null);
                            this.setGroupMotoTeiData(d, PROP_NAME_TNHENKORT, saki, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// rowIdxからVmSimulationKamokuMeisaiViewを取得する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmSimulationKamokuMeisaiView getViewByRowIdx(int rowIdx)
        {
            // Positions start at 0. A negative or out-of-range rowIdx finds no entry and yields
            // the type's default instead of throwing; for example, rowIdx 2 over five rows returns
            // the third.
            var item = this.MeisaiSimView.Select((n, index) => new { index, n })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(A => A.Key == rowIdx)
                            .Select(A => A.Value)
                            .DefaultIfEmpty(default(VmSimulationKamokuMeisaiView))
                            .First();
            return item;
        }

        /// <summary>
        /// rowIdxからVmSimulationKamokuShukeiViewを取得する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmSimulationKamokuShukeiView getShukeiViewByRowIdx(int rowIdx)
        {
            // This is the same positional lookup over ShukeiSimView, with the same default for a
            // missing position.
            var item = this.ShukeiSimView.Select((n, index) => new { index, n })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(A => A.Key == rowIdx)
                            .Select(A => A.Value)
                            .DefaultIfEmpty(default(VmSimulationKamokuShukeiView))
                            .First();
            return item;
        }

        /// <summary>
        /// VmSimulationKamokuMeisaiViewから行Indexを取得する
        /// </summary>
        /// <param name="vmView"></param>
        /// <returns></returns>
        public int? getRowIdx(VmSimulationKamokuMeisaiView vmView)
        {
            // Rows are matched by Equals, so the element type's equality decides which rows count.
            // With several equal rows the lowest index is returned, and no match gives null.
            var item = this.MeisaiSimView.Select((n, index) => new { index, n })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(A => A.Value.Equals(vmView))
                            .ToList();

            if (item.Count() == 0)
            {
                return null;
            }

            return item.First().Key;
        }
    }
}
