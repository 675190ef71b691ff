/*
 * Collects the simulation rows the user has changed in the panel's summary and detail views and
 * turns them into result records for the analysis screen. Both collectors read the same two
 * selectors: selectKbn_1 gives the base column index, and selectKbn_2 replaces the calculation
 * index when the simulation kind is TANKA_OR_SURYO. In KAMOKU_TANKA mode a row counts as changed
 * when its rate-change check is set now, or when the check was set in the original view and is
 * cleared now. In KAMOKU_SOUGAKU mode a row counts when its set amount or fixed flag differs from
 * the stored value. getKamokubetsuSimSelectedMeisaiListAsync takes both kinds of list and forwards
 * them to the detail fetch.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region フィールド
        /// <summary>
        /// Column index used only by the detail collector's KAMOKU_SOUGAKU filter to pick the
        /// Kingaku and Inf entries it compares against. It must be a valid index into both when
        /// that collector runs.
        /// </summary>
        private int _selectKbn1SelectIndex;
        #endregion

        #region メソッド
        #region タブ内のスプレッド　シミュレーション内で選択されている科目別集計スプレッドの行(解析画面で使用)
        /// <summary>
        /// シミュレーション内で選択されている科目別集計スプレッドの行(解析画面で使用)
        /// </summary>
        /// <returns></returns>
        private IList<UdtKamokubetsuSimShukeiListRet> getSelectKamokuSimulationShukeiSpreadRows()
        {
            var selectShukeiIndexs = this.SimulationSpread;
            var selectedShukeiList = new List<UdtKamokubetsuSimShukeiListRet>();
            // Both indexes start from the first selector. inMotoTeiKbn stays the base column for
            // the amount comparison, while inCalcTarget may be switched below. SelectedValue must
            // hold a boxed int, because a null or a value of another type makes the cast throw.
            var inMotoTeiKbn = (int)this.selectKbn_1.SelectedValue;
            var inCalcTarget = (int)this.selectKbn_1.SelectedValue;
            // For TANKA_OR_SURYO the second selector decides which Inf entry is calculated. For
            // example, selectKbn_1 = 0 and selectKbn_2 = 2 give inMotoTeiKbn 0 and inCalcTarget 2.
            if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO)
            {
                inCalcTarget = (int)this.selectKbn_2.SelectedValue;
            }
            // Any SimulationFunc other than KAMOKU_TANKA and KAMOKU_SOUGAKU skips both branches,
            // and the method returns an empty list.
            if (this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA)
            {
                var shukeiSimView = this.SimulationControl.ShukeiSimView;
                var shukeiInfs = new List<VmSimulationKamokuShukeiView>();
                // Rows checked now are taken directly. Rows unchecked now are kept aside to be
                // matched against the original view, so a check that the user removed still
                // reports the row.
                var isRateChangedData = shukeiSimView.Where(view => view.HENKO_SENTAKU_FLG ?? false).ToList();
                var noRateChangedData = shukeiSimView.Where(view => !(view.HENKO_SENTAKU_FLG ?? false));

                // 料率変更チェックが付けられているレコード（後）
                shukeiInfs = isRateChangedData;

                // 料率変更チェックが付けられているレコード（前）
                var beforeIsRateChangedData = this.SimulationControl.OrgShukeiSimView
                    .Where(view => view.HENKO_SENTAKU_FLG ?? false);

                // 結合データ
                var joinData = noRateChangedData
                    .Join(
                        beforeIsRateChangedData,
                        d1 => new { KamokuCode = d1.KamokuCode, MeisaiName = d1.MeisaiName },
                        d2 => new { KamokuCode = d2.KamokuCode, MeisaiName = d2.MeisaiName },
                        (d1, d2) => d1)
                        .ToList();

                // 結合データが存在する場合
                if (0 < joinData.Count)
                {
                    // The join is an inner join on KamokuCode and MeisaiName. It yields the
                    // current row once for each matching checked original row, so rows that are
                    // unchecked in both views are left out.
                    shukeiInfs.AddRange(joinData);
                }

                // 制単、初期の値を取得
                foreach (var d in shukeiInfs)
                {
                    // 計算する情報を取得
                    var calcInfo = d.Inf[inCalcTarget];

                    // The row's edited rate is written onto the entry for the calculation target,
                    // and that entry is then added to the result.
                    calcInfo.TN_HENKO_RT = d.HENKO_RT;

                    selectedShukeiList.Add(d.Inf[inCalcTarget]);
                }
            }
            else if (this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU)
            {
                // 金額情報を表示しているレコード（後）
                var meisaiInfs = new List<VmSimulationKamokuShukeiView>();
                var shukeiSimView = this.SimulationControl.ShukeiSimView;
                // A row is taken when its set amount differs from SHUKEI_KG of the base column, or
                // when its UCHI_TN_KOTEI_FLG differs. For example, a set amount of 1200 against a
                // stored 1000 selects the row, while equal amounts and equal flags skip it.
                meisaiInfs = shukeiSimView
                   .Where(view => (view.SeteiKingaku != view.Inf[inMotoTeiKbn].SHUKEI_KG || view.UCHI_TN_KOTEI_FLG != view.Inf[inMotoTeiKbn].UCHI_TN_KOTEI_FLG))
                   .ToList();

                // 制単、初期の値を取得
                foreach (var d in meisaiInfs)
                {
                    // 計算する情報を取得
                    var calcInfo = d.Inf[inMotoTeiKbn];

                    // The base column's summary amount is overwritten with the set amount before
                    // the entry is added, so the returned entry carries the new total.
                    calcInfo.SHUKEI_KG = d.SeteiKingaku;
                    selectedShukeiList.Add(d.Inf[inMotoTeiKbn]);
                }
            }
        
            // The list is empty when no row qualifies or when neither mode applies.
            return selectedShukeiList;
        }
        #endregion

        #region タブ内のスプレッド　シミュレーション内で選択されている科目別明細スプレッドの行
        /// <summary>
        /// シミュレーション内で選択されている科目別明細スプレッドの行(解析画面で使用)
        /// </summary>
        /// <returns></returns>
        private IList<UdtKamokubetsuSimMeisaiListRet> getSelectKamokuSimulationMeisaiSpreadRows()
        {
            var selectMeisaiIndexs = this.SimulationSpread;
            var selectedMeisaiList = new List<UdtKamokubetsuSimMeisaiListRet>();
            var inMotoTeiKbn = (int)this.selectKbn_1.SelectedValue;
            // Nullable so it can hold getRowIdx's result. The (int) casts below throw
            // InvalidOperationException whenever that result is null.
            int? inRowIdx = 0;
            int inCalcTarget = (int)this.selectKbn_1.SelectedValue;

            if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO)
            {
                inCalcTarget = (int)this.selectKbn_2.SelectedValue;
            }
            if (this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA)
            {
                var meisaiSimView = this.SimulationControl.MeisaiSimView;
                var meisaiInfs = new List<VmSimulationKamokuMeisaiView>();
                // This is the same selection as in the summary collector: rows checked now, plus
                // rows unchecked now that match a row checked in OrgMeisaiSimView.
                var isRateChangedData = meisaiSimView.Where(view => view.HENKO_SENTAKU_FLG ?? false).ToList();
                var noRateChangedData = meisaiSimView.Where(view => !(view.HENKO_SENTAKU_FLG ?? false));

                // 料率変更チェックが付けられているレコード（後）
                meisaiInfs = isRateChangedData;

                // 料率変更チェックが付けられているレコード（前）
                var beforeIsRateChangedData = this.SimulationControl.OrgMeisaiSimView.Where(view => view.HENKO_SENTAKU_FLG ?? false);

                // 結合データ
                var joinData = noRateChangedData
                    .Join(
                        beforeIsRateChangedData,
                        d1 => new { Inf1 = d1.Inf },
                        d2 => new { Inf1 = d2.Inf },
                        (d1, d2) => d1)
                        .ToList();

                // 結合データが存在する場合
                if (0 < joinData.Count)
                {
                    // Here the join key is the Inf value itself wrapped in an anonymous type, so
                    // matching follows Inf's own equality rather than subject code and name.
                    meisaiInfs.AddRange(joinData);
                }

                // Each selected row expands to ten result entries, one for each Inf slot 0 to 9.
                // For example, three selected rows give thirty entries. Every view's Inf must have
                // at least ten slots.
                for (int i = 0; i < meisaiInfs.Count; i++)
                {
                    var tmpMeisai = new List<UdtKamokubetsuSimMeisaiListRet>();

                    // The row is resolved to its grid row index, and the view is fetched again by
                    // that index. The entries are built from the fetched view, not from
                    // meisaiInfs[i] directly.
                    inRowIdx = this.SimulationControl.getRowIdx(meisaiInfs[i]);
                    var view = this.SimulationControl.getViewByRowIdx((int)inRowIdx);

                    // Each slot is wrapped in a new result object, and the edits below are made on
                    // these new objects.
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[0]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[1]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[2]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[3]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[4]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[5]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[6]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[7]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[8]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[9]));

                    // Every one of the ten entries receives the view's change rate and check flag.
                    tmpMeisai[0].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[0].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    // Every entry's fixed flag is taken from the entry at inCalcTarget, so all ten
                    // slots share the calculation column's flag. That entry's flag is only
                    // reassigned to itself, so the order of these assignments does not change the
                    // result. inCalcTarget must be 0 to 9, or the indexing throws
                    // ArgumentOutOfRangeException.
                    tmpMeisai[0].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[1].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[1].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[1].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[2].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[2].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[2].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[3].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[3].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[3].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[4].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[4].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[4].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[5].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[5].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[5].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[6].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[6].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[6].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[7].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[7].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[7].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[8].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[8].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[8].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;
                    tmpMeisai[9].TN_HENKO_RT = view.HENKO_RT;
                    tmpMeisai[9].TN_HENKO_SENTAKU_FLG = view.HENKO_SENTAKU_FLG;
                    tmpMeisai[9].MEI_TN_KOTEI_FLG = tmpMeisai[inCalcTarget].MEI_TN_KOTEI_FLG;

                    // Appending keeps each row's ten entries together as one contiguous block in
                    // slot order.
                    selectedMeisaiList.AddRange(tmpMeisai);
                }
            }
            else if (this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU)
            {
                // 金額情報を表示しているレコード（後）
                var meisaiSimView = this.SimulationControl.MeisaiSimView;
                var meisaiInfs = new List<VmSimulationKamokuMeisaiView>();
                // This filter indexes with _selectKbn1SelectIndex rather than inMotoTeiKbn. A row
                // is taken when its set amount differs from the DecimalValue of that Kingaku
                // column, or when its MEI_TN_KOTEI_FLG differs from the same Inf slot.
                meisaiInfs = meisaiSimView
                   .Where(view => (view.SeteiKingaku != view.Kingaku[this._selectKbn1SelectIndex].DecimalValue || view.MEI_TN_KOTEI_FLG != view.Inf[this._selectKbn1SelectIndex].MEI_TN_KOTEI_FLG))
                   .ToList();

                inRowIdx = 0;
                for (int i = 0; i < meisaiInfs.Count; i++)
                {
                    var tmpMeisai = new List<UdtKamokubetsuSimMeisaiListRet>();
                    // Rows are looked up again by row index exactly as in the KAMOKU_TANKA branch,
                    // so the same null and range preconditions apply.
                    inRowIdx = this.SimulationControl.getRowIdx(meisaiInfs[i]);
                    var view = this.SimulationControl.getViewByRowIdx((int)inRowIdx);

                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[0]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[1]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[2]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[3]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[4]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[5]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[6]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[7]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[8]));
                    tmpMeisai.Add(new UdtKamokubetsuSimMeisaiListRet(view.Inf[9]));

                    // All ten entries receive the set amount as AFTER_MEISAI_TN, whichever column
                    // was used in the comparison.
                    tmpMeisai[0].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[1].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[2].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[3].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[4].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[5].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[6].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[7].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[8].AFTER_MEISAI_TN = view.SeteiKingaku;
                    tmpMeisai[9].AFTER_MEISAI_TN = view.SeteiKingaku;
                    selectedMeisaiList.AddRange(tmpMeisai);
                }
            }
            // The result holds blocks of ten entries per row, in the order of meisaiInfs. In
            // KAMOKU_TANKA mode the rows checked now come before the joined rows.
            return selectedMeisaiList;
        }
        #endregion

        #region タブ内のスプレッド　シミュレーション内で選択されている科目別明細スプレッドの行
        /// <summary>
        /// シミュレーション内で選択されている科目別明細スプレッドの行(解析画面で使用)
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet>> getKamokubetsuSimSelectedMeisaiListAsync(
            IList<UdtKamokubetsuSimShukeiListRet> selectShukeiIndexs,
            IList<UdtKamokubetsuSimMeisaiListRet> selectMeisaiIndexs)
        {
            // 選択行の詳細データ取得
            var selectedDetailRows = await this.getKamokubetsuSelectedSimMeisaiList(selectShukeiIndexs, selectMeisaiIndexs);
            // The awaited result of getKamokubetsuSelectedSimMeisaiList is returned unchanged.
            // This method only passes the two collected lists on to that fetch.
            return selectedDetailRows;
        }
        #endregion
        #region 科目別シミュレーション計算

        /// <summary>
        /// 科目別シミュレーション計算
        /// </summary>
        public async Task<bool> ChangeKamokubetsuAsync()
        {
            // 科目別表示への切り替えは科目別コントロールが行う
            var isError = await this.KamokuControl.ChangeKamokubetsuAsync();

            // The control's result is returned as is.
            return isError;
        }
        #endregion
        #endregion
    }
}
