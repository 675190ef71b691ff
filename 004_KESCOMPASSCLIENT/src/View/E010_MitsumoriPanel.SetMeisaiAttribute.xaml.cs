/*
 * Applies a row-attribute edit to the active Meisai row of the grid, and gives the panel helpers
 * that clear fields on an attribute change, a deletion check and child-window closing.
 * setMeisaiAttribute first snapshots the row data. It then writes print, page-break and attribute
 * fields, and calls ResetZokuseiFromKei and ClearTankaCommentToMeisai while the row still holds
 * its old attribute. Next it mirrors the choice into the grid's view model and walks each joined
 * detail to fill names, digit counts and relation flags. Finally it pushes an undo point if
 * anything changed. CloseChildWindows passes a null data kind to closeChildWin, so the
 * Uchiwake-side and Meisai-side windows are both closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Controls;
using System.Net.Http;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Common;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region M10没_見積書作成画面へ移行。19/07/16

        #region 明細関係属性及び関連情報設定処理

        /// <summary>
        /// Writes newVal's settings into vmRow.MeisaiInf and vmRow.MeisaiDetail in place, so the
        /// caller sees the edit through vmRow and the grid view model rather than through a
        /// returned copy; newVal.KeiKbn is also overwritten on the way.
        /// </summary>
        private bool setMeisaiAttribute(VmRowAttribute vmRow, VmRowAttribute newVal)
        {
            bool retFalg = false;
            var spread = this.spread;
            // The active row index is read once here and used for the view model lookup below, so
            // the edit goes to whichever row was active when the method started.
            var rowIdx = Spread.ActiveRowIndex;

            var outMeisaiInf = vmRow.MeisaiInf;
            // The deep copy is taken before any field is written; the comparison at the end needs
            // this untouched snapshot to tell whether the assignments below changed outMeisaiInf.
            var oldMeisaiInf = CommonUtility.DeepCopy(outMeisaiInf);

            // 印字金抜き
            outMeisaiInf.PRT_KINTOWARI_KBN = newVal.PrintKintowariKbn;

            // 改頁フラグ
            outMeisaiInf.KAIPAGE_FLG = newVal.KaiPageFlg;

            // 明細属性
            // 掛け区分を変えた場合は項目をクリアする必要あり
            ResetZokuseiFromKei(outMeisaiInf, vmRow.MeisaiDetail, newVal.ZokuseiKbn);

            // 身込は単価コメントをクリアする
            ClearTankaCommentToMeisai(outMeisaiInf, vmRow.MeisaiDetail, newVal.ZokuseiKbn);

            // 見積画面へ反映
            var viewModel = DataControl.GetMMainViewByRowIdx(spread, rowIdx, false);
            // The grid view model for the active row gets the chosen value, and its display name
            // is looked up from the shared HanyoNameList under the MITSUMORI_MEISAI_ZOKUSEI_KEI
            // table id, with HANYO_NM read straight off the lookup result.
            viewModel.MeisaiZokuseiKeiKbn = newVal.ZokuseiKbn;
            viewModel.MeisaiZokuseiKeiKbnNm =
                E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList,
                                                                           (int)E010_MitsumoriCommon.TBL_ID.MITSUMORI_MEISAI_ZOKUSEI_KEI,
                                                                           viewModel.MeisaiZokuseiKeiKbn).HANYO_NM;

            // ここでデータへ反映
            outMeisaiInf.MEISAI_ZOKUSEI_KBN = DataControl.ZokuseiKeiToZokusei(E010_MitsumoriCommon.DATA_KBN.MEISAI,
                                                                              newVal.ZokuseiKbn);
            // MEISAI_ZOKUSEI_KBN is written just above, only after ResetZokuseiFromKei and
            // ClearTankaCommentToMeisai have run, so those helpers read the row's previous
            // attribute as the value being left; moving that write above them would make them
            // compare the new attribute with itself. KeiKbn is derived from the same selection and
            // stored back into newVal for the switch below.
            newVal.KeiKbn = DataControl.ZokuseiKeiToKei(E010_MitsumoriCommon.DATA_KBN.MEISAI, newVal.ZokuseiKbn);

            // A MAIN selection stores ShubetsuKbn; each listed total type stores the derived
            // KeiKbn instead. Any other value, SANKOUKEI included, leaves both MEISAI_SHUBETSU_KBN
            // and KEI_KBN as they were.
            switch (newVal.ZokuseiKbn)
            {
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.MAIN:
                    outMeisaiInf.MEISAI_SHUBETSU_KBN = newVal.ShubetsuKbn;
                    break;

                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.NAIBUKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GAIBUKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.CHUKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOSHOKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GOKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KAIKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SOKEI:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI5:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI6:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI7:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI8:
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI9:
                    outMeisaiInf.KEI_KBN = newVal.KeiKbn;
                    break;
            }

            // (B)一覧に関係属性を設定する
            var relationList = (from z in vmRow.MeisaiDetail
                               join d in newVal.MeisaiDetail on z.MOTO_TEI_KBN equals d.MOTO_TEI_KBN
                               join c in newVal.KankeigiriList on z.MOTO_TEI_KBN equals c.HanyoMeishoKbn
                               select new { Detail = z, SuryoKetasu = d.MEISAI_SU_SHOSU_KETA, Relation = c.IsSelected }).ToList();

            // weatherData records whether the loop changed any detail object; those changes are
            // not part of outMeisaiInf, so the field comparison at the end would miss them on its
            // own.
            bool weatherData = false;
            string name = null;
            // relationList comes from inner joins on MOTO_TEI_KBN: a vmRow detail with no match in
            // newVal.MeisaiDetail or in newVal.KankeigiriList is left out and untouched, and a key
            // repeated on the right side yields one item per match. Example: vmRow details keyed 0
            // and 1, newVal details 0 and 1, a Kankeigiri entry only for 0, so only detail 0 is
            // visited.
            foreach (var item in relationList)
            {
                // name is reset on each pass so no value carries over; the switches below depend
                // only on newVal, so every visited item gets the same candidate name.
                name = null;
                // The option code decides which BukenSetei name field feeds each total type. Under
                // GL, KEI takes KAIKEI_NM and SHOSHOKEI takes GOKEI_NM, while GOKEI, KAIKEI, SOKEI
                // and DAIDAIKEI5 to 9 have no case, so name stays null for them.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GL)
                {
                    switch (newVal.ZokuseiKbn)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.NAIBUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.NAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GAIBUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.GAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.KAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.CHUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.CHUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOSHOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.GOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SANKOUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SANKOUKEI_NM);
                            break;
                    }
                }
                else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBH)
                {
                    // Under KBH each listed total type reads the BukenSetei field of the same
                    // name, DAIDAIKEI5 to 9 and SANKOUKEI included; MAIN and any unlisted value
                    // leave name null.
                    switch (newVal.ZokuseiKbn)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.KEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOSHOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SHOSHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.NAIBUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.NAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GAIBUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.GAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.CHUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.CHUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.GOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KAIKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.KAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI5:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI5_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI6:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI6_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI7:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI7_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI8:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI8_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIDAIKEI9:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIDAIKEI9_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SANKOUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SANKOUKEI_NM);
                            break;
                    }
                }
                else
                {
                    // Any other option maps the same way as KBH, except that DAIDAIKEI5 to 9 have
                    // no case here and get no name.
                    switch (newVal.ZokuseiKbn)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.KEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOSHOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SHOSHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SHOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SHOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.NAIBUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.NAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GAIBUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.GAIBUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.CHUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.CHUKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.DAIKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.DAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.GOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.GOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.KAIKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.KAIKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SOKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SOKEI_NM);
                            break;
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KEI_KBN.SANKOUKEI:
                            name = DataControl.GetMaxByteString(newVal.BukenSetei.SANKOUKEI_NM);
                            break;
                    }
                }


                // 部件設定の明細表示名称から明細名称をセット
                if (name != null)
                    if (String.IsNullOrEmpty(item.Detail.MEISAI_NM))
                    {
                        // A name is filled only into a detail whose MEISAI_NM is null or empty, so
                        // a name already present is kept. Example: under KBH with ZokuseiKbn
                        // CHUKEI, an empty detail takes GetMaxByteString(CHUKEI_NM) and marks a
                        // change, while a named detail stays as is.
                        item.Detail.MEISAI_NM = name;
                        if (viewModel.MeisaiName != null && viewModel.MeisaiName.Count > 0)
                        {
                            // The split name cell is indexed by MOTO_TEI_KBN cast to int, so each
                            // key must be a valid index into MeisaiName; the null and Count checks
                            // only skip a missing or empty list.
                            viewModel.MeisaiName[(int)item.Detail.MOTO_TEI_KBN].SplitValue = name;
                        }
                        weatherData = true;
                    }



                // The quantity digit count is copied from the matching newVal detail, and only a
                // real difference counts as a change.
                if (item.Detail.MEISAI_SU_SHOSU_KETA != item.SuryoKetasu)
                {
                    item.Detail.MEISAI_SU_SHOSU_KETA = item.SuryoKetasu;
                    weatherData = true;
                }

                // SetRelation gets the row, the detail, the selected flag of the matching
                // Kankeigiri entry, the row's Kai flag and the view model, and its true result
                // counts as a change. HasKaiData is nullable and read with .Value, which throws
                // InvalidOperationException when it holds no value.
                if (DataControl.SetRelation(outMeisaiInf, item.Detail, item.Relation, vmRow.HasKaiData.Value, viewModel)) weatherData = true;
            }


            // The edited outMeisaiInf is compared with the snapshot; an undo point is pushed when
            // the comparison returns false or when any detail changed in the loop, and PushUndo
            // runs at most once per call.
            var updFlg = CommonUtility.CompareDataObject(outMeisaiInf, oldMeisaiInf);
            if (!updFlg || weatherData)
            {
                PushUndo(true);
            }

            return retFalg;
        }

        /// <summary>
        /// 内訳属性変更時に項目クリア
        /// </summary>
        public void ResetZokuseiFromKei(UdtIOUchiwakeInf udtInf, IEnumerable<UdtIOUchiwakeDetail> detailList, int? newZokusei)
        {
            // This overload handles Uchiwake rows. Only a move from SAGYO or EIZEN to TANKA, UCHI
            // or KINGAKU clears anything; every other pair, a null newZokusei or an unchanged
            // attribute returns with nothing touched. Example: UCHIWAKE_ZOKUSEI_KBN is EIZEN and
            // newZokusei is TANKA, so every detail's UCHIWAKE_SU, TANI_CD, TANI_NM, UCHIWAKE_TN,
            // both formula fields, NEBIKI_KG and UCHIWAKE_KG become null.
            var spread = this.spread;
            switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
            {
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SAGYO: // 諸費
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.EIZEN: // 営繕工事
                    switch (newZokusei)
                    {
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.TANKA: // 単価
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.UCHI: // 内訳
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.KINGAKU:
                            foreach (var u in detailList)
                            {
                                u.UCHIWAKE_SU = null;
                                u.UCHIWAKE_SU_KEISANSHIKI = null;
                                u.TANI_CD = null;
                                u.TANI_NM = null;
                                u.UCHIWAKE_TN = null;
                                u.UCHIWAKE_TN_KEISANSHIKI = null;
                                u.NEBIKI_KG = null;
                                u.UCHIWAKE_KG = null;
                            }
                            // The active row is reformatted once, after all details are cleared;
                            // it is the grid's active row, not one tied to udtInf, so the row
                            // being edited must be active.
                            setKeisanShikiFontWeight(spread.ActiveRowIndex);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 内訳属性変更時に単価コメントをクリアする処理
        /// </summary>
        public async void ClearTankaCommentToUchiwake(UdtIOUchiwakeInf udtInf, IEnumerable<UdtIOUchiwakeDetail> detailList, int? newZokusei)
        {
            // Nothing is cleared unless the ENV_CLEAR_TANKA_COMMENT_TO_MEISAI user setting is on;
            // this Uchiwake overload reads the same setting as the Meisai one.
            if (Settings.Default.ENV_CLEAR_TANKA_COMMENT_TO_MEISAI == false)
            {
                return;
            }
             
            var spread = this.spread;
            // Only a move from UCHI or KINGAKU to TANKA clears anything, and only when
            // HasKaiUchiwake reports false for the row. Each detail then loses UCHIWAKE_TN and its
            // formula, and UCHIWAKE_KIN_UCHI_KBN goes back to 0.
            switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
            {
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.UCHI: // 内訳
                case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.KINGAKU:
                    switch (newZokusei)
                    {
                        case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.TANKA: // 単価
                            if (MitsumoriCalc.HasKaiUchiwake(udtInf) == false)
                            {
                                foreach (var u in detailList)
                                {
                                    u.UCHIWAKE_TN = null;
                                    u.UCHIWAKE_TN_KEISANSHIKI = null;
                                    u.UCHIWAKE_KIN_UCHI_KBN = 0;
                                }
                                setKeisanShikiFontWeight(spread.ActiveRowIndex);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 明細属性変更時に項目クリア
        /// </summary>
        public void ResetZokuseiFromKei(UdtIOMeisaiInf udtInf, IEnumerable<UdtIOMeisaiDetail> detailList, int? newZokusei)
        {
            // Same rule as the Uchiwake overload, keyed on MEISAI_ZOKUSEI_KBN values.
            // setMeisaiAttribute calls it before storing the new MEISAI_ZOKUSEI_KBN, which is why
            // udtInf still holds the attribute being left here.
            var spread = this.spread;
            switch (udtInf.MEISAI_ZOKUSEI_KBN)
            {
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.SAGYO: // 諸費
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.EIZEN: // 営繕工事
                    switch (newZokusei)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.TANKA: // 単価
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.UCHI: // 内訳
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.KINGAKU:
                            foreach (var u in detailList)
                            {
                                u.MEISAI_SU = null;
                                u.MEISAI_SU_KEISANSHIKI = null;
                                u.TANI_CD = null;
                                u.TANI_NM = null;
                                u.MEISAI_TN = null;
                                u.MEISAI_TN_KEISANSHIKI = null;
                                u.NEBIKI_KG = null;
                                u.MEISAI_KG = null;
                            }
                            setKeisanShikiFontWeight(spread.ActiveRowIndex);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 明細属性変更時に単価コメントをクリアする処理
        /// </summary>
        public void ClearTankaCommentToMeisai(UdtIOMeisaiInf udtInf, IEnumerable<UdtIOMeisaiDetail> detailList, int? newZokusei)
        {
            // The same user setting gates clearing on Meisai rows; when it is off, the price
            // fields survive every attribute change.
            if (Settings.Default.ENV_CLEAR_TANKA_COMMENT_TO_MEISAI == false)
            {
                return;
            }

            var spread = this.spread;
            // Example: MEISAI_ZOKUSEI_KBN is KINGAKU, newZokusei is TANKA and HasKaiMeisai is
            // false, so each detail's MEISAI_TN and its formula become null and
            // MEISAI_KIN_UCHI_KBN becomes 0. With Kai data present nothing is cleared and the row
            // is not reformatted.
            switch (udtInf.MEISAI_ZOKUSEI_KBN)
            {
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.UCHI: // 内訳
                case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.KINGAKU:
                    switch (newZokusei)
                    {
                        case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.TANKA: // 単価
                            if (MitsumoriCalc.HasKaiMeisai(udtInf) == false)
                            {
                                foreach (var u in detailList)
                                {
                                    u.MEISAI_TN = null;
                                    u.MEISAI_TN_KEISANSHIKI = null;
                                    u.MEISAI_KIN_UCHI_KBN = 0;
                                }
                                setKeisanShikiFontWeight(spread.ActiveRowIndex);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 変更処理
        /// </summary>
        public async Task<bool> ChangeKankeigiriAsync(bool newVal)
        {
            return false;
        }
        #endregion

        #region 禁止判定処理
        /// <summary>
        /// 枝番削除が可能かどうか
        /// </summary>
        public bool CanEliminate()
        {
            // Scans every row that the grid lookup returns for the current DataKbn and refuses as
            // soon as one row has the SAGYO or EIZEN attribute. An empty grid, or a DataKbn other
            // than UCHIWAKE or MEISAI, returns true. Example: three Meisai rows with TANKA, EIZEN
            // and UCHI return false at the second row.
            var spread = Spread;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    var uIfList = DataControl.GetUMainViewByAllRange(spread, true);
                    foreach (var u in uIfList)
                    {
                        switch (u.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN)
                        {
                            case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.SAGYO:
                            case (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KEI_KBN.EIZEN:
                                // 特別項目不可
                                return false;
                        }
                    }
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var mIfList = DataControl.GetMMainViewByAllRange(spread, true);
                    foreach (var m in mIfList)
                    {
                        switch (m.MeisaiKihon.MEISAI_ZOKUSEI_KBN)
                        {
                            case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.SAGYO:
                            case (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.EIZEN:
                                // 特別項目不可
                                return false;
                        }
                    }
                    break;
            }
            return true;
        }
        #endregion
        
        #region 子ウィンドウクローズ処理

        /// <summary>
        /// 子ウィンドウクローズ処理
        /// </summary>
        public void CloseChildWindows()
        {
            // 明細検索
            if (WinKensaku != null && WinKensaku.IsLoaded)
            {
                // The search window is closed only while loaded; its field keeps the instance
                // either way.
                WinKensaku.Close();
            }
            // 内訳内
            // 明細内
            closeChildWin(null);
        }

        /// <summary>
        /// 子ウィンドウクローズ処理
        /// </summary>
        private void closeChildWin(E010_MitsumoriCommon.DATA_KBN? dataKbn)
        {
            // A null or unlisted data kind falls through to default and closes both sets, which is
            // how CloseChildWindows reaches them all.
            switch (dataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    closeChildWinOnUchiwake();
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    closeChildWinOnMeisai();
                    break;
                default:
                    closeChildWinOnUchiwake();
                    closeChildWinOnMeisai();
                    break;
            }
        }
        /// <summary>
        /// 子ウィンドウクローズ処理
        /// </summary>
        private void closeChildWinOnUchiwake()
        {
            // 部材選択
            if (WinBuzaiSelect != null && WinBuzaiSelect.IsLoaded)
            {
                WinBuzaiSelect.Close();
            }

            // 学数マスタ登録
            CloseWinRegistGakusuMaster();

            // SystemType 1 only hides the Zairyo and Tekiyo windows, and only under EMASTER; under
            // any other option nothing more happens for it. Every other SystemType runs the full
            // list below.
            switch (SystemType)
            {
                case 1: // 防犯
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.EMASTER: // オプションが本システムの場合
                            // 材料マスタ
                            if (WinMstZairyo != null && WinMstZairyo.IsLoaded)
                            {
                                // Hidden rather than closed: the window stays loaded and its field
                                // keeps the instance, so it can be shown again, since a closed WPF
                                // window cannot be reopened.
                                WinMstZairyo.Visibility = Visibility.Hidden;
                            }
                            // 摘要マスタ
                            if (WinMstTekiyo != null && WinMstTekiyo.IsLoaded)
                            {
                                WinMstTekiyo.Visibility = Visibility.Hidden;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    // 部位マスタ
                    if (WinMstBui != null)
                    {
                        // Bui, Type, Heya and GaibuTanka are closed when loaded and their fields
                        // set to null either way, so a new instance is needed the next time they
                        // open.
                        if (WinMstBui.IsLoaded)
                        {
                            WinMstBui.Close();
                        }
                        WinMstBui = null;
                    }
                    // 材料マスタ
                    if (WinMstZairyo != null && WinMstZairyo.IsLoaded)
                    {
                        WinMstZairyo.Visibility = Visibility.Hidden;
                    }
                    // 摘要マスタ
                    if (WinMstTekiyo != null && WinMstTekiyo.IsLoaded)
                    {
                        WinMstTekiyo.Visibility = Visibility.Hidden;
                    }
                    // 材工分類マスタ
                    if (WinMstType != null)
                    {
                        if (WinMstType.IsLoaded)
                        {
                            WinMstType.Close();
                        }
                        WinMstType = null;
                    }
                    // 部屋マスタ
                    if (WinMstHeya != null)
                    {
                        if (WinMstHeya.IsLoaded)
                        {
                            WinMstHeya.Close();
                        }
                        WinMstHeya = null;
                    }
                    // 単価マスタ
                    if (WinMstTanka != null && WinMstTanka.IsLoaded)
                    {
                        WinMstTanka.Visibility = Visibility.Hidden;
                    }
                    // 単価マスタ
                    if (WinMstGaibuTanka != null)
                    {
                        if (WinMstGaibuTanka.IsLoaded)
                        {
                            WinMstGaibuTanka.Close();
                        }
                        WinMstGaibuTanka = null;
                    }
                    // 端数参照
                    if (HasuWindow_Cell != null && HasuWindow_Cell.IsLoaded)
                    {
                        // The windows from here on are closed but their fields keep the closed
                        // instance; a later call finds them no longer loaded and skips them.
                        HasuWindow_Cell.Close();
                    }
                    // 表示設定
                    if (WinShukeiGrpRef != null && WinShukeiGrpRef.IsLoaded)
                    {
                        WinShukeiGrpRef.Close();
                    }
                    // 絞込リストウィンドウを閉じる
                    if (WinShiborikomiList != null && WinShiborikomiList.IsLoaded)
                    {
                        WinShiborikomiList.Close();
                    }
                    // ユーザコードマスタ参照
                    if (WinMstUserCd1 != null && WinMstUserCd1.IsLoaded)
                    {
                        WinMstUserCd1.Close();
                    }
                    if (WinMstUserCd2 != null && WinMstUserCd2.IsLoaded)
                    {
                        WinMstUserCd2.Close();
                    }
                    // This extra user code window exists only under the DALRIVO option, so it is
                    // closed only there.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                    {
                        // ユーザコードマスタ参照 
                        if (WinMstUserCd2_Brinetro != null && WinMstUserCd2_Brinetro.IsLoaded)
                        {
                            WinMstUserCd2_Brinetro.Close();
                        }
                    }
                    // UserCd3 to 5 are closed under every option, unlike the DALRIVO-only window
                    // above.
                    if (WinMstUserCd3 != null && WinMstUserCd3.IsLoaded)
                    {
                        WinMstUserCd3.Close();
                    }
                    if (WinMstUserCd4 != null && WinMstUserCd4.IsLoaded)
                    {
                        WinMstUserCd4.Close();
                    }
                    if (WinMstUserCd5 != null && WinMstUserCd5.IsLoaded)
                    {
                        WinMstUserCd5.Close();
                    }
                    break;
            }
        }

       
        #endregion

        #endregion
    }
}
