/*
 * Fills the web-service parameter objects for bulk unit-price and bulk quantity changes, in two
 * ways. The warikake methods read the screen's selections from vmWarikakeJokenSetei and set the
 * kbn and rate fields on each entry of ChangeWarikakePrmList according to the processing
 * selection. The simulation methods choose which settings to copy by the current _simulationFunc.
 * Every method fills the caller's prm through ref and returns whether it is usable. The property
 * settings come from vmWarikakeJokenSetei.BukenSetei, and the entry list comes from
 * ChangeWarikakePrmList, so both must be loaded before any of these methods is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Threading;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 一括変更パラメータ編集動作

        /// <summary>
        /// 割掛用一括変更：単価系一括変更掛数パラメータ設定
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>
        /// true：設定成功、false：設定失敗
        /// </returns>
        private bool setChangeTankaIkatsuPrmForWarikake(ref WsChangeTankaIkatsuPrm prm)
        {
            // 割掛処理対象
            int? workWarikakeShoriNaiyoSelectValue = this.vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue;
            // 変更前定対象FROM
            int? workMotoTeiTaishoFromSelectValue = this.vmWarikakeJokenSetei.MotoTeiTaishoFromSelectValue;
            // 変更前定対象TO
            int? workMotoTeiTaishoToSelectValue = this.vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue;
            // 割掛率FROM
            decimal? workKakeritsuFrom = this.vmWarikakeJokenSetei.KakeritsuFrom;
            // 割掛率TO
            decimal? workKakeritsuTo = this.vmWarikakeJokenSetei.KakeritsuTo;

            // 一括変更パラメータ用Udt
            List<UdtChangeWarikakePrm> udtList = new List<UdtChangeWarikakePrm>(ChangeWarikakePrmList.Count);
            //一括変更パラメータ用Udt数パラメータ設定動作
            foreach (var udt in ChangeWarikakePrmList)
            {
                // Each entry is set on udt2 and then added to a new list built to the source's
                // length, so the result has one entry per source entry in the same order.
                UdtChangeWarikakePrm udt2 = udt;
                // The selection picks one of three fillings: 0 uses the FROM and TO kbn with a
                // single rate, 2 uses the FROM and TO kbn with a rate range, and any other value,
                // including null, puts the TO kbn on both sides and clears both rates.
                if (workWarikakeShoriNaiyoSelectValue == 0)
                {
                    // 単価・数量を編集したい場合
                    // 更新前定区分
                    udt2.IN_MOTO_TEI_KBN = workMotoTeiTaishoFromSelectValue;
                    // 更新後定区分
                    udt2.OUT_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 割掛率
                    udt2.FRM_KAKE_RT = workKakeritsuFrom;
                    // With selection 0 both rate bounds take KakeritsuFrom, so KakeritsuFrom 0.9
                    // gives FRM_KAKE_RT 0.9 and TO_KAKE_RT 0.9, and KakeritsuTo is not read in
                    // this branch.
                    udt2.TO_KAKE_RT = workKakeritsuFrom;
                }
                else if (workWarikakeShoriNaiyoSelectValue == 2)
                {
                    // 割掛率を当品から参照したい場合
                    // 更新前定区分
                    udt2.IN_MOTO_TEI_KBN = workMotoTeiTaishoFromSelectValue;
                    // 更新後定区分
                    udt2.OUT_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 割掛率
                    udt2.FRM_KAKE_RT = workKakeritsuFrom;
                    // With selection 2 the bounds form a range, so KakeritsuFrom 0.8 and
                    // KakeritsuTo 1.2 give FRM_KAKE_RT 0.8 and TO_KAKE_RT 1.2.
                    udt2.TO_KAKE_RT = workKakeritsuTo;
                }
                else
                {
                    // 更新前定区分
                    udt2.IN_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 更新後定区分
                    udt2.OUT_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 割掛率
                    udt2.FRM_KAKE_RT = null;
                    // Both rates are null here, and IN and OUT carry the same TO kbn, so no rate
                    // range goes to the service for this selection.
                    udt2.TO_KAKE_RT = null;
                }
                // The list is attached to prm after the loop, so the service gets entries only
                // once every one has been filled.
                udtList.Add(udt2);
            }

            // UDT割掛変更をセット
            prm.UdtChangeWarikakePrmList = udtList;
            // 割掛適用時と単価掛数一括の場合
            if (workWarikakeShoriNaiyoSelectValue == 0 ||
                workWarikakeShoriNaiyoSelectValue == 2)
            {
                // 端数調整コード
                prm.HasuChoseiCode = this.vmWarikakeJokenSetei.BukenSetei.WARIKAKE_HASU_CHOSEI_CD;
                // 数量一式コピーフラグ
                prm.SuryoCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.SU_COPY_FLG;
                // 荷姿一式コピーフラグ
                prm.TaniCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG;
            }
            // 確定(再計算の種類)
            prm.WarikakeShoriKbn = workWarikakeShoriNaiyoSelectValue.Value;
            //データ件数のチェック
            if (udtList.Count == 0)
            {
                // An empty ChangeWarikakePrmList gives false, but prm already holds the empty
                // list, the kbn and any copied settings by now. A null selection never reaches
                // this point, because reading Value on the null selection throws
                // InvalidOperationException first.
                return false;
            }

            // True means the list has at least one entry and WarikakeShoriKbn holds the selection.
            return true;
        }

        /// <summary>
        /// 割掛用一括変更：数量系一括変更掛数パラメータ設定
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>
        /// true：設定成功、false：設定失敗
        /// </returns>
        private bool setChangeSuryoIkatsuPrmForWarikake(ref WsChangeSuryoIkatsuPrm prm)
        {
            // 割掛処理対象
            int? workWarikakeShoriNaiyoSelectValue = this.vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue;
            // 変更前定対象FROM
            int? workMotoTeiTaishoFromSelectValue = this.vmWarikakeJokenSetei.MotoTeiTaishoFromSelectValue;
            // 変更前定対象TO
            int? workMotoTeiTaishoToSelectValue = this.vmWarikakeJokenSetei.MotoTeiTaishoToSelectValue;
            // 割掛率FROM
            decimal? workKakeritsuFrom = this.vmWarikakeJokenSetei.KakeritsuFrom;
            // 割掛率TO
            decimal? workKakeritsuTo = this.vmWarikakeJokenSetei.KakeritsuTo;

            // 一括変更パラメータ用Udt
            List<UdtChangeWarikakePrm> udtList = new List<UdtChangeWarikakePrm>(ChangeWarikakePrmList.Count);
            //一括変更パラメータ用Udt数パラメータ設定動作
            foreach (var udt in ChangeWarikakePrmList)
            {
                // The quantity version fills the entries exactly as the unit-price version does.
                // Only the property settings copied after the loop differ.
                UdtChangeWarikakePrm udt2 = udt;
                // The selection branches match the unit-price method: 0 gives a single rate, 2
                // gives a rate range, and anything else gives the TO kbn on both sides with null
                // rates.
                if (workWarikakeShoriNaiyoSelectValue == 0)
                {
                    // 単価・数量を編集したい場合
                    // 更新前定区分
                    udt2.IN_MOTO_TEI_KBN = workMotoTeiTaishoFromSelectValue;
                    // 更新後定区分
                    udt2.OUT_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 割掛率
                    udt2.FRM_KAKE_RT = workKakeritsuFrom;
                    // KakeritsuFrom goes to both bounds here too, so TO_KAKE_RT equals FRM_KAKE_RT
                    // for selection 0.
                    udt2.TO_KAKE_RT = workKakeritsuFrom;
                }
                else if (workWarikakeShoriNaiyoSelectValue == 2)
                {
                    // 割掛率を当品から参照したい場合
                    // 更新前定区分
                    udt2.IN_MOTO_TEI_KBN = workMotoTeiTaishoFromSelectValue;
                    // 更新後定区分
                    udt2.OUT_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 割掛率
                    udt2.FRM_KAKE_RT = workKakeritsuFrom;
                    // Selection 2 passes KakeritsuFrom and KakeritsuTo as separate bounds of a
                    // rate range.
                    udt2.TO_KAKE_RT = workKakeritsuTo;
                }
                else
                {
                    // 更新前定区分
                    udt2.IN_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 更新後定区分
                    udt2.OUT_MOTO_TEI_KBN = workMotoTeiTaishoToSelectValue;
                    // 割掛率
                    udt2.FRM_KAKE_RT = null;
                    // Any other selection sends no rates, only the TO kbn on both sides.
                    udt2.TO_KAKE_RT = null;
                }
                // The filled entry joins the new list, keeping the source order.
                udtList.Add(udt2);
            }

            // UDT割掛変更をセット
            prm.UdtChangeWarikakePrmList = udtList;
            // 割掛適用時と数量一式掛数の場合
            if (workWarikakeShoriNaiyoSelectValue == 0 ||
                workWarikakeShoriNaiyoSelectValue == 2)
            {
                // 丸目区分
                prm.MarumeKbn = this.vmWarikakeJokenSetei.BukenSetei.MARUME_KBN;
                // 丸目少数桁区分
                prm.MarumeShosuKetaKbn = this.vmWarikakeJokenSetei.BukenSetei.MARUME_SHOSU_KETA_KBN;
                // 荷姿一式コピーフラグ
                prm.TaniCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG;
                // 単価一式コピーフラグ
                prm.TankaCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.TANKA_COPY_FLG;
                // 端数整理フラグフラグ
                prm.KetasuSeiriFlg = this.vmWarikakeJokenSetei.BukenSetei.KETASU_SEIRI_FLG;
            }
            // 見積SG荷姿変更対象フラグ
            prm.MitorokuTaniTaishoFlg = this.vmWarikakeJokenSetei.BukenSetei.MITOROKU_TANI_TAISHO_FLG;
            // 確定(再計算の種類)
            prm.WarikakeShoriKbn = workWarikakeShoriNaiyoSelectValue.Value;
            //データ件数のチェック
            if (udtList.Count == 0)
            {
                // An empty source list gives false even though prm is already filled.
                // MitorokuTaniTaishoFlg is also set for every selection, not only for 0 and 2.
                return false;
            }

            // Reached only when at least one entry was filled and the selection had a value.
            return true;
        }

        /// <summary>
        /// 単価一括変更パラメータ設定
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>
        /// true：設定成功、false：設定失敗
        /// </returns>
        private bool setChangeTankaIkatsuPrmForSimulation(ref WsChangeTankaIkatsuPrm prm)
        {
            // 変更対象テーブルが単価の場合
            if (this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.TANKA ||
                this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA ||
                this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA)
            {
                // UDT変更をセット
                prm.UdtChangeWarikakePrmList = ChangeWarikakePrmList;
                // 数量コピーフラグ
                prm.SuryoCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.SU_COPY_FLG;
                // 荷姿一式コピーフラグ
                prm.TaniCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG;
            }
            // 変更対象テーブルが総額の場合
            else if (this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU ||
                this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU)
            {
                // UDT変更をセット
                prm.UdtChangeWarikakePrmList = ChangeWarikakePrmList;
            }
            else
            {
                // For any other simulation function prm is left untouched: no list and no
                // HasuChoseiCode are set, and the caller gets false.
                return false;
            }

            // 端数調整コード
            prm.HasuChoseiCode = this.vmWarikakeJokenSetei.BukenSetei.WARIKAKE_HASU_CHOSEI_CD;

            // Both the unit-price and the total-amount functions reach here, so each gets
            // HasuChoseiCode. Only the unit-price functions also get the two copy flags. In both
            // branches prm refers to ChangeWarikakePrmList itself, not to a new list.
            return true;
        }

        /// <summary>
        /// 数量系一括変更パラメータ設定
        /// </summary>
        /// <param name="prm">パラメータ</param>
        /// <returns>
        /// true：設定成功、false：設定失敗
        /// </returns>
        private bool setChangeSuryoIkatsuPrmForSimulation(ref WsChangeSuryoIkatsuPrm prm)
        {
            // 変更対象テーブルが数量の場合
            if (this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.SURYO ||
                this._simulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO)
            {
                // UDT変更をセット
                prm.UdtChangeWarikakePrmList = ChangeWarikakePrmList;
                // 丸目区分
                prm.MarumeKbn = this.vmWarikakeJokenSetei.BukenSetei.MARUME_KBN;
                // 丸目少数桁数
                prm.MarumeShosuKetaKbn = this.vmWarikakeJokenSetei.BukenSetei.MARUME_SHOSU_KETA_KBN;
                // 荷姿一式コピーフラグ
                prm.TaniCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG;
                // 単価一式コピーフラグ
                prm.TankaCopyFlg = this.vmWarikakeJokenSetei.BukenSetei.TANKA_COPY_FLG;
                // 見積SG荷姿変更対象フラグ
                prm.MitorokuTaniTaishoFlg = this.vmWarikakeJokenSetei.BukenSetei.MITOROKU_TANI_TAISHO_FLG;
                // 端数整理フラグフラグ
                prm.KetasuSeiriFlg = this.vmWarikakeJokenSetei.BukenSetei.KETASU_SEIRI_FLG;

                // For SURYO and SHIBORIKOMI_SURYO all rounding and copy settings are set together
                // with the shared list, with no check on the list's count.
                return true;
            }
            else
            {
                // Any other simulation function leaves prm unchanged and gives false, so the
                // caller must not send the quantity change.
                return false;
            }
        }

        #endregion  
    }
}
