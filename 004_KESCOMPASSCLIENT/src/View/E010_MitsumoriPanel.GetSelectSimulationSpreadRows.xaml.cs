/*
 * Collects the rows of the simulation spread that must be sent for a re-allocation, as a list of
 * UdtChangeWarikakePrm parameters. The code first picks a path. Outside the narrowing functions,
 * the path follows DataKbn (breakdown or detail rows). Under SHIBORIKOMI_TANKA or
 * SHIBORIKOMI_SURYO, it follows the narrowing list window's uchiMeiKbn. For the total-amount kind,
 * a row is chosen when its set amount or unit-price fixed flag differs from Detail1. For the
 * unit-price-or-quantity kind, the code takes rows whose change-selection flag is on, plus rows
 * switched off that were on in the original view. Under the matching unit-price function, it also
 * takes rows whose fixed flag differs from Detail2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Threading;
using System.ServiceModel;

using Infragistics.Windows.Ribbon;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using System.Windows.Controls.Primitives;
using System.ComponentModel.DataAnnotations;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Charts;

using SIMILATION_FUNC = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力パネルを表します。
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 物件単位見積シミュレーション
        #region 内訳入力テーブルシミュレーション用メソッド

        /// <summary>
        /// View上で選択されている行のリストを取得します。
        /// </summary>
        /// <returns></returns>
        private IReadOnlyCollection<UdtChangeWarikakePrm> getSelectSimulationSpreadRows()
        {
            // Starts empty so that any path that adds nothing ends in the null return at the
            // bottom.
            var result = new List<UdtChangeWarikakePrm>();
            // Both kinds start from the first selector; only the unit-price-or-quantity kind
            // replaces the output kind with the second selector's value.
            var inMotoTeiKbn = (int)selectKbn_1.SelectedValue;
            var outMotoTeiKbn = (int)selectKbn_1.SelectedValue;
            if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO) outMotoTeiKbn = (int)selectKbn_2.SelectedValue;

            // Any function other than the two narrowing ones takes this path, and the table shown
            // is chosen by DataKbn.
            if (this.SimulationFunc != SIMILATION_FUNC.SHIBORIKOMI_TANKA && this.SimulationFunc != SIMILATION_FUNC.SHIBORIKOMI_SURYO)
            {
                if (this.DataKbn == DATA_KBN.UCHIWAKE)
                {
                    // Rows compare their current values against snapshots: Detail1 for the
                    // total-amount check and Detail2 for the fixed-flag check.
                    var source = this.SimulationControl.UchiwakeView;
                    var uchiTeitku = new List<VmSimulationUchiwakeView>();
                    #region 設定金額・単価の場合は設定金額・単価との差異 それ以外の場合は手入力分のみ
                    // 内訳の場合
                    if (this.getSimulationKbn == SIMULATION_KBN.SOGAKU)
                    {
                        // A row counts as edited if its set amount no longer equals the breakdown
                        // amount in Detail1, or its fixed flag was toggled. For example,
                        // SeteiKingaku 1200 against UCHIWAKE_KG 1000 is chosen even when the flag
                        // is unchanged.
                        uchiTeitku = source.Where(view =>
                            view.SeteiKingaku != view.Detail1.UCHIWAKE_KG || view.UCHI_TN_KOTEI_FLG != view.Detail1.UCHI_TN_KOTEI_FLG).ToList();
                        // A row whose set amount is null is sent with 0, so the parameter never
                        // carries a missing amount.
                        result = uchiTeitku.ConvertAll<UdtChangeWarikakePrm>(data => new UdtChangeWarikakePrm
                        {
                            BUKEN_NO = data.Inf.BUKEN_NO,
                            UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
                            OUT_MOTO_TEI_KBN = outMotoTeiKbn,
                            IN_MOTO_TEI_KBN = inMotoTeiKbn,
                            SETEI_KG = (data.SeteiKingaku.HasValue) ? data.SeteiKingaku : 0,
                            TN_KOTEI_FLG = data.UCHI_TN_KOTEI_FLG,
                        });
                    }
                    else if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO)
                    {
                        // Both sequences are filled only by the TANKA and SURYO case. Their Where
                        // queries are deferred and run when the join below is materialized.
                        IEnumerable<VmSimulationUchiwakeView> variableOrgData = null;
                        IEnumerable<VmSimulationUchiwakeView> kotData = null;
                        switch (this.SimulationFunc)
                        {
                            case SIMILATION_FUNC.TANKA:
                            case SIMILATION_FUNC.SURYO:
                                // Rows whose change-selection flag is on in the current view. A
                                // null flag is treated as off.
                                uchiTeitku = source.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false)).ToList();
                                // Candidates for deselection: rows that are off now, whichever
                                // state they had before.
                                variableOrgData = source.Where(view => !view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                // Rows that were selected in the original snapshot
                                // OrgUchiwakeView.
                                kotData = SimulationControl.OrgUchiwakeView.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                break;
                        }
                        // Keeps current-view rows that are off now but were on originally, matched
                        // on property and breakdown number. The current row (d1) is returned, so
                        // its present values are sent. If several original rows share one key, the
                        // current row appears once per match.
                        var addData = variableOrgData.Join(kotData,
                                                           d1 => new { d1.Inf.BUKEN_NO, d1.Inf.UCHIWAKE_NO },
                                                           d2 => new { d2.Inf.BUKEN_NO, d2.Inf.UCHIWAKE_NO },
                                                           (d1, d2) => d1).ToList();

                        // Selected and deselected rows cannot overlap, because one set has the
                        // flag on now and the other has it off. For example, A (on), B (off now,
                        // on originally) and C (off both times) give [A, B].
                        if (0 < addData.Count) uchiTeitku.AddRange(addData);
                        var others = new List<VmSimulationUchiwakeView>();
                        // The fixed-flag check is made only for the unit-price function; quantity
                        // simulation sends just selection changes.
                        if (this.SimulationFunc == SIMILATION_FUNC.TANKA)
                        {
                            // Rows whose unit-price fixed flag differs from the Detail2 snapshot.
                            others = source.Where(view => view.UCHI_TN_KOTEI_FLG != view.Detail2.UCHI_TN_KOTEI_FLG).ToList();
                            if (others.Count > 0)
                            {
                                foreach (var item in others)
                                {
                                    // Breakdown rows are matched by Detail2's breakdown number
                                    // alone. A new row is appended; otherwise the flag is copied
                                    // onto the first matching entry, so no number is listed twice
                                    // from this step.
                                    if (uchiTeitku.FirstOrDefault(x => x.Detail2.UCHIWAKE_NO == item.Detail2.UCHIWAKE_NO) == null)
                                        uchiTeitku.Add(item);
                                    else
                                        uchiTeitku.Where(x => x.Detail2.UCHIWAKE_NO == item.Detail2.UCHIWAKE_NO).FirstOrDefault().UCHI_TN_KOTEI_FLG = item.UCHI_TN_KOTEI_FLG;
                                }
                            }
                        }

                        // The rates come from HENKO_RT: the same value goes to both the from and
                        // to rate fields.
                        result = uchiTeitku.ConvertAll<UdtChangeWarikakePrm>(data => new UdtChangeWarikakePrm
                        {
                            BUKEN_NO = data.Inf.BUKEN_NO,
                            UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
                            OUT_MOTO_TEI_KBN = outMotoTeiKbn,
                            IN_MOTO_TEI_KBN = inMotoTeiKbn,
                            TN_KOTEI_FLG = data.UCHI_TN_KOTEI_FLG,
                            HENKO_SENTAKU_FLG = (this.SimulationFunc == SIMILATION_FUNC.TANKA || this.SimulationFunc == SIMILATION_FUNC.SURYO) ? data.HENKO_SENTAKU_FLG : null,
                            FRM_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.TANKA || this.SimulationFunc == SIMILATION_FUNC.SURYO) ? data.HENKO_RT : null,
                            TO_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.TANKA || this.SimulationFunc == SIMILATION_FUNC.SURYO) ? data.HENKO_RT : null,
                        });
                    }
                    #endregion

                }
                else if (this.DataKbn == DATA_KBN.MEISAI)
                {
                    // The detail table mirrors the breakdown path but keys rows by detail number
                    // as well.
                    var source = SimulationControl.MeisaiView;
                    var meiTeitku = new List<VmSimulationMeisaiView>();
                    #region 設定金額・単価との差異 又は 定率金額・定率単価
                    if (this.getSimulationKbn == SIMULATION_KBN.SOGAKU)
                    {
                        // A detail row counts as edited when its set amount differs from Detail1's
                        // detail amount or its fixed flag differs from Detail1.
                        meiTeitku = source.Where(view =>
                            view.SeteiKingaku != view.Detail1.MEISAI_KG || view.MEI_TN_KOTEI_FLG != view.Detail1.MEI_TN_KOTEI_FLG).ToList();
                        // The detail number is included so the row is identified down to detail
                        // level; a null set amount is again sent as 0.
                        result = meiTeitku.ConvertAll<UdtChangeWarikakePrm>(data => new UdtChangeWarikakePrm
                        {
                            BUKEN_NO = data.Inf.BUKEN_NO,
                            UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
                            MEISAI_NO = data.Inf.MEISAI_NO,
                            OUT_MOTO_TEI_KBN = outMotoTeiKbn,
                            IN_MOTO_TEI_KBN = inMotoTeiKbn,
                            SETEI_KG = (data.SeteiKingaku.HasValue) ? data.SeteiKingaku : 0,
                            TN_KOTEI_FLG = data.MEI_TN_KOTEI_FLG,
                        });
                    }
                    else if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO)
                    {
                        IEnumerable<VmSimulationMeisaiView> variableOrgData = null;
                        IEnumerable<VmSimulationMeisaiView> kotData = null;
                        switch (this.SimulationFunc)
                        {
                            case SIMILATION_FUNC.TANKA:
                            case SIMILATION_FUNC.SURYO:
                                // Same split as for breakdowns: rows selected now, rows off now,
                                // and rows selected in OrgMeisaiView.
                                meiTeitku = source.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false)).ToList();
                                variableOrgData = source.Where(view => !view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                kotData = SimulationControl.OrgMeisaiView.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                break;
                        }

                        // The join key adds the detail number, so two details in one breakdown are
                        // matched separately.
                        var addData = variableOrgData.Join(kotData,
                                                            d1 => new { d1.Inf.BUKEN_NO, d1.Inf.UCHIWAKE_NO, d1.Inf.MEISAI_NO },
                                                            d2 => new { d2.Inf.BUKEN_NO, d2.Inf.UCHIWAKE_NO, d2.Inf.MEISAI_NO },
                                                            (d1, d2) => d1).ToList();

                        if (0 < addData.Count) meiTeitku.AddRange(addData);
                        var others = new List<VmSimulationMeisaiView>();
                        if (this.SimulationFunc == SIMILATION_FUNC.TANKA)
                        {
                            // Toggled fixed flags are compared against Detail2 for detail rows as
                            // well.
                            others = source.Where(view => view.MEI_TN_KOTEI_FLG != view.Detail2.MEI_TN_KOTEI_FLG).ToList();
                            if (others.Count > 0)
                            {
                                foreach (var item in others)
                                {
                                    // Matching here is on the breakdown number plus the Detail2 detail number.
                                    if (meiTeitku.FirstOrDefault(x => x.Inf.UCHIWAKE_NO == item.Inf.UCHIWAKE_NO && x.Detail2.MEISAI_NO == item.Detail2.MEISAI_NO) == null)
                                        meiTeitku.Add(item);
                                    else
                                        meiTeitku.Where(x => x.Inf.UCHIWAKE_NO == item.Inf.UCHIWAKE_NO && x.Detail2.MEISAI_NO == item.Detail2.MEISAI_NO).FirstOrDefault().MEI_TN_KOTEI_FLG = item.MEI_TN_KOTEI_FLG;
                                }
                            }
                        }
                        // Unlike the breakdown conversion, the fallback for the selection flag
                        // here is true rather than null.
                        result = meiTeitku.ConvertAll<UdtChangeWarikakePrm>(data => new UdtChangeWarikakePrm
                        {
                            BUKEN_NO = data.Inf.BUKEN_NO,
                            UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
                            MEISAI_NO = data.Inf.MEISAI_NO,
                            OUT_MOTO_TEI_KBN = outMotoTeiKbn,
                            IN_MOTO_TEI_KBN = inMotoTeiKbn,
                            HENKO_SENTAKU_FLG = (this.SimulationFunc == SIMILATION_FUNC.TANKA || this.SimulationFunc == SIMILATION_FUNC.SURYO) ? data.HENKO_SENTAKU_FLG : true,
                            TN_KOTEI_FLG = data.MEI_TN_KOTEI_FLG,
                            FRM_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.TANKA || this.SimulationFunc == SIMILATION_FUNC.SURYO) ? data.HENKO_RT : null,
                            TO_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.TANKA || this.SimulationFunc == SIMILATION_FUNC.SURYO) ? data.HENKO_RT : null,
                        });
                    }
                    #endregion
                }

            }
            else
            {
                // The narrowing functions take the table kind from the narrowing list window
                // rather than from DataKbn. Only the unit-price-or-quantity kind produces rows;
                // any other kind leaves the result empty.
                if (this.WinShiborikomiList.uchiMeiKbn == E015_020_ShiborikomiList.UCHIMEI_KBN.UCHIWAKE)
                {
                    var source = SimulationControl.UchiwakeView;
                    // 手入力分
                    var HenkoData = new List<VmSimulationUchiwakeView>();
                    // With the total-amount kind this block is skipped, and the method returns
                    // null.
                    if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO)
                    {
                        IEnumerable<VmSimulationUchiwakeView> hen = null;
                        // 選択されている物件データ
                        IEnumerable<VmSimulationUchiwakeView> kot = null;

                        switch (this.SimulationFunc)
                        {
                            case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                            case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                                // The same three-way split is used, now for the narrowing
                                // functions: rows selected now, rows off now, and rows selected in
                                // the original snapshot.
                                HenkoData = source.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false)).ToList();
                                hen = source.Where(view => !view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                kot = SimulationControl.OrgUchiwakeView.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                break;
                        }
                        // Rows that are off now but were on originally are added, matched on
                        // property and breakdown number.
                        var add = hen.Join(kot,
                                            d1 => new { d1.Inf.BUKEN_NO, d1.Inf.UCHIWAKE_NO },
                                            d2 => new { d2.Inf.BUKEN_NO, d2.Inf.UCHIWAKE_NO },
                                            (d1, d2) => d1).ToList();
                        // Appended after the selected rows, so the selected rows keep their view
                        // order at the front.
                        if (0 < add.Count) HenkoData.AddRange(add);
                        // The toggled fixed-flag rows are added only when the client option code
                        // is brivario, and then only for the narrowed-down unit price.
                        if (((K_ESCOMPASS_CLIENT.App)App.Current).OptionCode == ClientConstant.OPT_CODE.brivario)
                        {
                            var tnKoteis = new List<VmSimulationUchiwakeView>();
                            if (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA)
                            {
                                // Under SHIBORIKOMI_TANKA, breakdown rows whose fixed flag differs
                                // from Detail2 become candidates.
                                tnKoteis = source.Where(view => view.UCHI_TN_KOTEI_FLG != view.Detail2.UCHI_TN_KOTEI_FLG).ToList();
                                if (tnKoteis.Count > 0)
                                {
                                    foreach (var item in tnKoteis)
                                    {
                                        // As in the non-narrowing path, a match on Detail2's
                                        // breakdown number copies the flag onto the existing entry
                                        // instead of adding a second one.
                                        if (HenkoData.FirstOrDefault(x => x.Detail2.UCHIWAKE_NO == item.Detail2.UCHIWAKE_NO) == null)
                                            HenkoData.Add(item);
                                        else
                                            HenkoData.Where(x => x.Detail2.UCHIWAKE_NO == item.Detail2.UCHIWAKE_NO).FirstOrDefault().UCHI_TN_KOTEI_FLG = item.UCHI_TN_KOTEI_FLG;
                                    }
                                }
                            }
                        }
                        // Selection flag and rates are filled from the row only for the two
                        // narrowing functions; any other function leaves them null.
                        result = HenkoData.ConvertAll<UdtChangeWarikakePrm>(data => new UdtChangeWarikakePrm
                        {
                            BUKEN_NO = data.Inf.BUKEN_NO,
                            UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
                            OUT_MOTO_TEI_KBN = outMotoTeiKbn,
                            IN_MOTO_TEI_KBN = inMotoTeiKbn,
                            TN_KOTEI_FLG = data.UCHI_TN_KOTEI_FLG,
                            HENKO_SENTAKU_FLG = (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO) ? data.HENKO_SENTAKU_FLG : null,
                            FRM_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO) ? data.HENKO_RT : null,
                            TO_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO) ? data.HENKO_RT : null,
                        });
                    }
                }
                else if (this.WinShiborikomiList.uchiMeiKbn == E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI)
                {
                    // The detail side of the narrowing path uses the current MeisaiView and the
                    // OrgMeisaiView snapshot.
                    var source = SimulationControl.MeisaiView;
                    // 手入力分
                    var HenkoData = new List<VmSimulationMeisaiView>();
                    // As for breakdowns, only the unit-price-or-quantity kind adds rows here.
                    if (this.getSimulationKbn == SIMULATION_KBN.TANKA_OR_SURYO)
                    {
                        IEnumerable<VmSimulationMeisaiView> hen = null;
                        // 選択されている物件データ
                        IEnumerable<VmSimulationMeisaiView> kot = null;

                        switch (this.SimulationFunc)
                        {
                            case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                            case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                                HenkoData = source.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false)).ToList();
                                hen = source.Where(view => !view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                kot = SimulationControl.OrgMeisaiView.Where(view => view.HENKO_SENTAKU_FLG.GetValueOrDefault(false));
                                break;
                        }
                        // Matched on property, breakdown and detail number, so deselected detail
                        // rows are picked up one by one.
                        var add = hen.Join(kot,
                                            d1 => new { d1.Inf.BUKEN_NO, d1.Inf.UCHIWAKE_NO, d1.Inf.MEISAI_NO },
                                            d2 => new { d2.Inf.BUKEN_NO, d2.Inf.UCHIWAKE_NO, d2.Inf.MEISAI_NO },
                                            (d1, d2) => d1).ToList();
                        if (0 < add.Count) HenkoData.AddRange(add);
                        // With any other option code, only the selected and deselected detail rows
                        // reach the result.
                        if (((K_ESCOMPASS_CLIENT.App)App.Current).OptionCode == ClientConstant.OPT_CODE.brivario)
                        {
                            var tnKoteis = new List<VmSimulationMeisaiView>();
                            if (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA)
                            {
                                tnKoteis = source.Where(view => view.MEI_TN_KOTEI_FLG != view.Detail2.MEI_TN_KOTEI_FLG).ToList();
                                if (tnKoteis.Count > 0)
                                {
                                    foreach (var item in tnKoteis)
                                    {
                                        // Matching is on the breakdown number plus the Detail2 detail number.
                                        if (HenkoData.FirstOrDefault(x => x.Inf.UCHIWAKE_NO == item.Inf.UCHIWAKE_NO && x.Detail2.MEISAI_NO == item.Detail2.MEISAI_NO) == null)
                                            HenkoData.Add(item);
                                        else
                                            HenkoData.Where(x => x.Inf.UCHIWAKE_NO == item.Inf.UCHIWAKE_NO && x.Detail2.MEISAI_NO == item.Detail2.MEISAI_NO).FirstOrDefault().MEI_TN_KOTEI_FLG = item.MEI_TN_KOTEI_FLG;
                                    }
                                }
                            }
                        }
                        // Detail parameters carry MEISAI_NO and fall back to true for the
                        // selection flag, matching the non-narrowing detail conversion.
                        result = HenkoData.ConvertAll<UdtChangeWarikakePrm>(data => new UdtChangeWarikakePrm
                        {
                            BUKEN_NO = data.Inf.BUKEN_NO,
                            UCHIWAKE_NO = data.Inf.UCHIWAKE_NO,
                            MEISAI_NO = data.Inf.MEISAI_NO,
                            OUT_MOTO_TEI_KBN = outMotoTeiKbn,
                            IN_MOTO_TEI_KBN = inMotoTeiKbn,
                            HENKO_SENTAKU_FLG = (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO) ? data.HENKO_SENTAKU_FLG : true,
                            TN_KOTEI_FLG = data.MEI_TN_KOTEI_FLG,
                            FRM_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO) ? data.HENKO_RT : null,
                            TO_KAKE_RT = (this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || this.SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO) ? data.HENKO_RT : null,
                        });
                    }
                }
            }

            // A non-empty list is returned wrapped read-only, so callers cannot add to or remove
            // from it.
            if (result != null && 0 < result.Count) return result.AsReadOnly();
            // When nothing qualified, callers get null rather than an empty collection and must
            // test for null before use.
            return null;
        }
        #endregion
        #endregion

    }
}
