/*
 * Builds the per-item summary rows for the simulation view from ShukeiData. Rows are grouped by
 * BUKEN_NO, SHUMOKU_CD and KAMOKU_CD, and each group's rows are keyed by MOTO_TEI_KBN. Each row
 * gets a display name and, for the total-amount simulation, a set amount. Composition ratios are
 * then computed against the category totals for motoTeiKbn1 and, when given, motoTeiKbn2. The
 * result goes to ShukeiSimView, and a deep copy is kept in OrgShukeiSimView.
 */
#region <<使用クラス 一覧>>
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.View;
#endregion
namespace K_ESCOMPASS_CLIENT.Model
{
    partial class E070_SimulationControl
    {
        #region ■■■処理系
        /// <summary>
        /// 作成ビュー
        /// </summary>
        /// <param name="simulationFunc">シミュレーション対象</param>
        /// <param name="motoTeiKbn1">基となる工事区分1</param>
        /// <param name="motoTeiKbn2">基となる工事区分2</param>
        public void MakeShukeiView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            //科目別に集計されていていることが前提
            List<VmSimulationKamokuShukeiView> listShukei = new List<VmSimulationKamokuShukeiView>();
            VmSimulationKamokuShukeiView simShukei = null;

            // Distinct on the anonymous type compares by value, so each BUKEN_NO, SHUMOKU_CD and
            // KAMOKU_CD combination yields one row however many MOTO_TEI_KBN rows it has.
            foreach (var key in ShukeiData.OrderBy(A => A.KAMOKU_CD).ThenBy(A => A.KAMOKU_DISP_NO).Select(A => new { A.BUKEN_NO, A.SHUMOKU_CD, A.KAMOKU_CD }).Distinct().ToList())
            {
                simShukei = new VmSimulationKamokuShukeiView() { ShumokuCode = key.SHUMOKU_CD, KamokuCode = key.KAMOKU_CD };

                List<UdtKamokubetsuSimShukeiListRet> tmpShukei = ShukeiData.Where(A => A.KAMOKU_CD == key.KAMOKU_CD && A.BUKEN_NO == key.BUKEN_NO && A.SHUMOKU_CD == key.SHUMOKU_CD).OrderBy(A => A.MOTO_TEI_KBN).ToList();
                // These are the same objects held in ShukeiData, so setting the unit here also
                // changes the source rows.
                foreach (UdtKamokubetsuSimShukeiListRet len in tmpShukei)
                {
                    //単位に値は必ず入れる
                    len.TANI_NM = Display.TXT_TANI_UNIT;
                }

                // ToDictionary throws if two rows in the group share a MOTO_TEI_KBN, and .Value
                // throws if any MOTO_TEI_KBN is null.
                simShukei.Inf = tmpShukei.ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);

                // Items without a row under category 0 take the name from the fallback below.
                simShukei.MeisaiName = simShukei.Inf.ContainsKey(0) ? simShukei.Inf[0].KAMOKU_NM : null;

                // 科目名が得られなかったのであれば、工事内容区分の若い方の科目名を採用する（範囲デバッグ正式不具合対応、2014/04/09）
                if (simShukei.MeisaiName == null)
                {
                    // Takes the name from the lowest MOTO_TEI_KBN that has one; DefaultIfEmpty
                    // makes First return null instead of throwing when none has a name.
                    simShukei.MeisaiName = simShukei.Inf.Values.Where(A => A.KAMOKU_NM != null).OrderBy(A => A.MOTO_TEI_KBN).Select(A => A.KAMOKU_NM).DefaultIfEmpty(null).First();

                    // 工事内容区分の科目名がない場合は仕方ないので「無名」と表示する
                    if (simShukei.MeisaiName == null)
                    {
                        simShukei.MeisaiName = Display.TXT_NO_NAME;
                    }
                }

                // 合計シミュレーションの場合、見積設定金額を取得する。
                if (E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU.Equals(simulationFunc))
                {
                    // The indexer throws KeyNotFoundException if the item has no row under
                    // motoTeiKbn1's category.
                    simShukei.SeteiKingaku = simShukei.Inf[motoTeiKbn1.HANYO_MEISHO_KBN.Value].SHUKEI_KG;
                }

                listShukei.Add(simShukei);
            }

            //合計比率
            decimal totalPar1 = ShukeiData.Where(A => A.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(A.SHUKEI_KG)).Sum();

            // Left null when there is no second category, which skips Koseihi2 below.
            decimal? totalPar2 = null;
            if (motoTeiKbn2 != null)
            {
                totalPar2 = ShukeiData.Where(A => A.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(A.SHUKEI_KG)).Sum();
            }

            foreach (VmSimulationKamokuShukeiView len in listShukei)
            {
                int tmpTeiKbn1 = motoTeiKbn1.HANYO_MEISHO_KBN.Value;
                // The 0 fallback is only a placeholder, because Inf[tmpTeiKbn2] is read only when
                // totalPar2 is set.
                int tmpTeiKbn2 = motoTeiKbn2 != null ? motoTeiKbn2.HANYO_MEISHO_KBN.Value : 0;
                // Relates the item's amount in the first category to that category's total over
                // all items.
                len.Koseihi1 = CalcKouseihi(totalPar1, len.Inf[tmpTeiKbn1].SHUKEI_KG);
                if (totalPar2 != null)
                {
                    len.Koseihi2 = CalcKouseihi(totalPar2.Value, len.Inf[tmpTeiKbn2].SHUKEI_KG);
                }
            }

            ShukeiSimView = new ObservableCollection<VmSimulationKamokuShukeiView>(listShukei);
            // The deep copy keeps the original values apart from later edits made through
            // ShukeiSimView, which shares its objects with listShukei.
            OrgShukeiSimView = CommonUtility.DeepCopy<List<VmSimulationKamokuShukeiView>>(listShukei);
        }

        #endregion

    }
}
