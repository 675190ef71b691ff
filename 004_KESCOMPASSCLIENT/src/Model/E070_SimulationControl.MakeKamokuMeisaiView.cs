/*
 * Builds the rows of the simulation kamoku detail grid from KamokuMeisaiData, one row per SEQ_NO,
 * and publishes them to MeisaiSimView and OrgMeisaiSimView. Each row gets an amount for each
 * MOTO_TEI_KBN it holds. It also gets a composition ratio of its motoTeiKbn1 amount against the
 * total over all rows of that kind, and the same for motoTeiKbn2 when one is given. CalcKouseihi
 * works out those ratios. The same partial class also decides whether a detail row-header click is
 * accepted, and finds nodes in TreeData by breakdown number through a recursive depth-first
 * search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積画面の、シミュレーション関わるデータを保持するクラス
    /// </summary>
    internal partial class E070_SimulationControl
    {
        #region シミュレーション科目明細

        /// <summary>
        /// シミュレーション科目明細情報を作成
        /// </summary>
        /// <param name="simulationFunc"></param>
        /// <param name="motoTeiKbn1"></param>
        /// <param name="motoTeiKbn2"></param>
        public void MakeKamokuMeisaiView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            //出力用空データ
            List<VmSimulationKamokuMeisaiView> ret = new List<VmSimulationKamokuMeisaiView>();

            // meisai and data are declared once but get a fresh instance on every pass, so nothing
            // carries over from one sequence to the next.
            VmSimulationKamokuMeisaiView meisai = null;

            //科目コードで抽出、シーケンス毎にデータを出力
            var seqNoList = KamokuMeisaiData.OrderBy(A => A.KAMOKU_CD).Select(A => A.SEQ_NO).Distinct().ToList();
            VmSplitValue data = null;
            foreach (long? key in seqNoList)
            {
                meisai = new VmSimulationKamokuMeisaiView();

                var list = KamokuMeisaiData.Where(A => A.SEQ_NO == key).OrderBy(A => A.MOTO_TEI_KBN).ToList();
                meisai.Key = key;

                // ToDictionary throws if two rows of one sequence share a MOTO_TEI_KBN, and .Value
                // throws if one is null, so each sequence may hold at most one row per kind.
                meisai.Inf = list.ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);

                meisai.Kingaku = new Dictionary<int, VmSplitValue>();

                //出来高比率の一覧表示で出来高が充当残出来高0と表示されないよう、明細の変更率を取得（保存しない為）
                if (motoTeiKbn2 != null && list.Where(A => A.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN).Any())
                    meisai.HENKO_RT = list.Where(A => A.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN).FirstOrDefault().TN_HENKO_RT;

                foreach (var item in meisai.Inf)
                {
                    data = new VmSplitValue() { MotoTeiKbn = item.Key, ItemName = "MEISAI_KG" };
                    // The amount is quantity times the after-change unit price, passed to
                    // EffectiveDigit with zero digits and ROUND_UP.
                    data.DecimalValue = CommonUtility.EffectiveDigit(item.Value.MEISAI_SU * item.Value.AFTER_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP);

                    meisai.Kingaku.Add(item.Key, data);
                }

                // 追過積算内訳書の重複チェックに使用するため、総額金額の参照値として返す
                if (E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU.Equals(simulationFunc))
                {
                    // The indexer throws KeyNotFoundException if this sequence has no motoTeiKbn1
                    // row, so in KAMOKU_SOUGAKU mode every sequence needs one.
                    meisai.SeteiKingaku = meisai.Kingaku[motoTeiKbn1.HANYO_MEISHO_KBN.Value].DecimalValue;
                }

                ret.Add(meisai);
            }

            //直接工種目と工事原価を求める

            decimal sGyoushuAllSum = KamokuMeisaiData.Where(A => A.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(CommonUtility.EffectiveDigit(Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit == false ? CommonUtility.EffectiveDigit(A.BEFORE_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP) : A.BEFORE_MEISAI_TN), 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP).Value)).Sum();

            // Both totals use BEFORE_MEISAI_TN over every sequence, while the per-row amounts
            // below use AFTER_MEISAI_TN. When CanInputTankaDegit is false, the unit price is
            // rounded up to an integer before multiplying, and each product is rounded up again
            // before it is summed. This total stays null without motoTeiKbn2, which skips the
            // second ratio.
            decimal? sTyoutyoKojiGenKa = null;
            if (motoTeiKbn2 != null)
                sTyoutyoKojiGenKa = KamokuMeisaiData.Where(A => A.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(CommonUtility.EffectiveDigit(Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit == false ? CommonUtility.EffectiveDigit(A.BEFORE_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP) : A.BEFORE_MEISAI_TN), 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP).Value)).Sum();


            decimal? sDirectGenka = null;
            foreach (VmSimulationKamokuMeisaiView meisaiView in ret)
            {
                sDirectGenka = 0;
                // Inf holds at most one entry per kind, so FirstOrDefault returns this row's
                // motoTeiKbn1 amount, or null if the row lacks that kind; CalcKouseihi then
                // returns null for Koseihi1.
                var Session = meisaiView.Inf.Where(A => A.Value.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(CommonUtility.EffectiveDigit(Panel.MitsumoriCalc.CnvDec(A.Value.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit == false ? CommonUtility.EffectiveDigit(A.Value.AFTER_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP) : A.Value.AFTER_MEISAI_TN), 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP).Value)).FirstOrDefault();
                sDirectGenka = Session;

                meisaiView.Koseihi1 = this.CalcKouseihi(sGyoushuAllSum, sDirectGenka);

                // Koseihi2 is assigned only when motoTeiKbn2 was supplied; otherwise it keeps the
                // value the view started with.
                if (sTyoutyoKojiGenKa.HasValue)
                {
                    sDirectGenka = 0;
                    Session = meisaiView.Inf.Where(A => A.Value.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(CommonUtility.EffectiveDigit(Panel.MitsumoriCalc.CnvDec(A.Value.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit == false ? CommonUtility.EffectiveDigit(A.Value.AFTER_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP) : A.Value.AFTER_MEISAI_TN), 0, CommonUtility.EFFECTIVE_TYPE.ROUND_UP).Value)).FirstOrDefault();
                    sDirectGenka = Session;
                    meisaiView.Koseihi2 = this.CalcKouseihi(sTyoutyoKojiGenKa.Value, sDirectGenka);
                }
            }

            // MeisaiSimView wraps ret for binding, and OrgMeisaiSimView is set from
            // CommonUtility.DeepCopy of the same list.
            this.MeisaiSimView = new ObservableCollection<VmSimulationKamokuMeisaiView>(ret);

            this.OrgMeisaiSimView = CommonUtility.DeepCopy(ret);
        }

        /// <summary>
        /// 構成比の計算を行う
        /// </summary>
        /// <param name="kaisoKingaku"></param>
        /// <param name="kingaku"></param>
        /// <returns></returns>
        private decimal? CalcKouseihi(decimal kaisoKingaku, decimal? kingaku)
        {
            decimal? ret = null;
            // A null amount gives a null ratio rather than zero.
            if (kingaku != null)
            {
                // A zero total returns 0 instead of dividing by zero.
                if (kaisoKingaku == 0)
                {
                    // 階層データが0の場合、0%
                    ret = 0;
                }
                else
                {
                    decimal value = (decimal)kingaku;

                    // The percentage is rounded to two places half away from zero: 1234 of 5000
                    // gives 24.68, and 1 of 3 gives 33.333… and then 33.33.
                    decimal koseiHi = value / kaisoKingaku * 100;
                    ret = CommonUtility.EffectiveDigit(koseiHi, 2, CommonUtility.EFFECTIVE_TYPE.ROUND_HALF_AWAY_FROM_ZERO);
                }
            }

            return ret;
        }
        #endregion

        #region 明細表示

        /// <summary>
        /// 明細エリア行ヘッダ選択時の処理を行う。
        /// </summary>
        /// <param name="idx">代表行No</param>
        public bool isMeisaiRowHeaderClick(int idx)
        {
            // In UCHIWAKE data mode the click is rejected before any row lookup.
            E010_MitsumoriCommon.DATA_KBN pattern = Panel.DataKbn;
            if (E010_MitsumoriCommon.DATA_KBN.UCHIWAKE == pattern)
            {
                return false;
            }

            //明細表示
            var meisai = GetMeisaiViewMainRow(idx);
            // The method returns true only if all three checks pass: not UCHIWAKE mode, a main row
            // exists at idx, and CanHaveMeisaiChild accepts it.
            if (meisai == null)
            {
                return false;
            }
            if (!(this.CanHaveMeisaiChild(meisai)))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region ツリー構造

        /// <summary>
        /// ツリー情報取得(内訳No)
        /// </summary>
        /// <param name="uchiwakeNo">内訳No</param>
        /// <returns></returns>
        public VmTree<UdtReadBeshiOyaTreeRet> GetTreeNode(long? uchiwakeNo)
        {
            // The search starts at the roots of TreeData and covers the whole tree.
            return this.getTreeNode(this.TreeData, uchiwakeNo);
        }

        /// <summary>
        /// ツリー情報取得(内訳No、明細No)
        /// </summary>
        /// <param name="uchiwakeNo">内訳No</param>
        /// <param name="meisaiNo">明細No</param>
        /// <returns></returns>
        public VmTree<UdtReadBeshiOyaTreeRet> GetTreeNode(long? uchiwakeNo, long? meisaiNo)
        {
            return this.getTreeNode(this.TreeData, uchiwakeNo, meisaiNo);
        }

        /// <summary>
        /// ツリー情報取得(各Dictionaryの内容を使用してノードをを返却)
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public UdtIOUchiwakeInf GetUchiwakeViewInf(int idx)
        {
            // Returns null when idx has no main row, otherwise that row's Inf.
            var uchiwakeView = this.GetUchiwakeViewMainRow(idx);

            if (uchiwakeView == null)
            {
                return null;
            }
            return uchiwakeView.Inf;
        }

        /// <summary>
        /// ツリー情報取得(各Dictionaryの内容を使用してノードをを返却)
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public UdtIOMeisaiInf GetMeisaiViewInf(int idx)
        {
            var meisaiView = this.GetMeisaiViewMainRow(idx);

            if (meisaiView == null)
            {
                return null;
            }
            return meisaiView.Inf;
        }

        /// <summary>
        /// ツリー情報から該当データのみ取得
        /// </summary>
        /// <param name="nodeList">該当ツリー</param>
        /// <param name="uchiwakeNo">検索キー：内訳No</param>
        /// <returns></returns>
        private VmTree<UdtReadBeshiOyaTreeRet> getTreeNode(ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> nodeList, long? uchiwakeNo)
        {
            // Also ends recursion at nodes whose Children collection is null.
            if (nodeList == null)
            {
                return null;
            }

            VmTree<UdtReadBeshiOyaTreeRet> ret = null;

            // The search is depth-first and pre-order: each node is tested before its children,
            // siblings in collection order, and the first match wins. Because long? equality
            // treats two nulls as equal, a null uchiwakeNo matches the first node whose
            // UCHIWAKE_NO is null.
            foreach (var node in nodeList)
            {
                if (node.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    return node;
                }

                // 見積項目階層リストの子を再起呼び出し
                ret = this.getTreeNode(node.Children, uchiwakeNo);

                if (ret != null)
                {
                    return ret;
                }
            }

            return null;
        }

        #endregion
    }
}
