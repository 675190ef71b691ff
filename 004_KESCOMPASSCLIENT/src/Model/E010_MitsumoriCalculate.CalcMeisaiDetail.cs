/*
 * Reacts to a change of one named property of an estimate detail row by recalculating, linking and
 * restyling whatever depends on it. calcMeisaiDetail first finds the row's parent line item from
 * the row's numbers, raises the update flags and marks the row's update code, then switches on the
 * property name. The ignore list and ignoreObjectList act as one-shot markers: an entry for a
 * value that was written by linking is consumed here, and the recalculation or further linking it
 * would have caused is skipped. Much of the behaviour depends on the application's system type and
 * option code, and several cases detach PropertyChanged handlers around their own writes and
 * attach them again. Cases that break out of the switch end with a calculation-pattern event for
 * names in KeisanTarget and set IsValueChanged, while cases that return skip both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Newtonsoft.Json;
using System.Windows.Interactivity;
using System.Xml.Serialization;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積書計算クラス
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region メソッド-計算系

        /// <summary>
        /// 明細詳細データの計算処理
        /// </summary>
        /// <param name="udtDetail">明細詳細オブジェクト</param>
        /// <param name="name">項目名</param>
        private void calcMeisaiDetail(UdtIOMeisaiDetail udtDetail, string name)
        {
            // Several cases read this parent line item, such as its UCHIWAKE numbers, TEIKA_KG and
            // MEISAI_ZOKUSEI_KBN. It is looked up by the row's MEISAI_NO and KARI_MEISAI_NO pair.
            UdtIOMeisaiInf udtMeisai = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            // Both flags are raised on every call, including calls for the names that return
            // straight away below, so even a change to the row's own numbers counts as an edit.
            this.DataUpdateFlg = true;
            this.IsUpdateByOneOperation = true;

            // A change to the update code or to the row's numbers needs no recalculation. It
            // returns before setUpdateCd, the switch and the final event, and IsValueChanged stays
            // as it was.
            if (name == "UPDATE_CD" || name == "MEISAI_NO" || name == "KARI_MEISAI_NO")
            {
                return;
            }

            // The property name comes from an expression, so the comparison follows the property
            // if it is renamed. Any other name marks the row's update code through setUpdateCd
            // before the switch runs.
            string commonNameUp = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.UPDATE_CD);
            if (name != commonNameUp)
            {
                setUpdateCd(udtDetail, commonNameUp);
            }

            // Each case handles one property name. Cases that break go on to the KeisanTarget
            // check and IsValueChanged at the end. Cases that return leave both out.
            switch (name)
            {
                case "KIGO_NM":
                case "MEISAI_NM":
                    // Under the garretia option with the tree-naming setting on, a main row
                    // (MOTO_TEI_KBN 0) renames its node in the tree. The UdtIOUchiwakeDetail built
                    // here carries only the parent's UCHIWAKE_NO and KARI_UCHIWAKE_NO, and
                    // ChangeBeshiOyaTreeName receives it together with the row.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.garretia
                        && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                    {
                        if (udtDetail.MOTO_TEI_KBN == 0)
                        {
                            var udtUchiwake = new UdtIOUchiwakeDetail();
                            udtUchiwake.UCHIWAKE_NO = udtMeisai.UCHIWAKE_NO;
                            udtUchiwake.KARI_UCHIWAKE_NO = udtMeisai.KARI_UCHIWAKE_NO;
                            Panel.DataControl.ChangeBeshiOyaTreeName(udtUchiwake, udtDetail);
                        }
                    }

                    // rendoMeisaiValTo copies the value to linked rows only when RendoAll returns
                    // false.
                    if (!RendoAll(udtDetail, name))
                    {
                        rendoMeisaiValTo(udtMeisai, udtDetail, name);
                    }

                    // Under system type 1, rows with MOTO_TEI_KBN 0 or 90 have their grid row
                    // restyled. getBindRowIdxByDetail supplies the bound row index.
                    if ((udtDetail.MOTO_TEI_KBN == 0 || udtDetail.MOTO_TEI_KBN == 90)
                        && ((App)Application.Current).SystemType == 1)
                    {
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                    }

                    break;

                // A unit-name change takes one of two paths. A name on the ignore list is consumed
                // and mostly returns. Otherwise the unit code is derived from the name, linked
                // rows are updated, the quantity rate is recalculated, and under tellador the unit
                // may be pushed to linked rows after a confirmation.
                case "TANI_NM":
                    // リンク元項目削除リストに含まれている場合は削除する
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);

                        // A name found on the ignore list came from a link. Only the tellador case
                        // with MOTO_TEI_KBN 2 still derives the code; every other case returns
                        // here so no further unit linking happens.
                        if (App.Current.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.CP && App.Current.OptionCode == ClientConstant.OPT_CODE.tellador && udtDetail.MOTO_TEI_KBN == 2 )
                        {
                            // While the handler is detached, setting the unit code does not reach
                            // meisaiDetail_PropertyChanged for this row. A row held in
                            // ignoreObjectList skips the derivation entirely.
                            udtDetail.PropertyChanged -= meisaiDetail_PropertyChanged;
                            if (!ignoreObjectList.Contains(udtDetail))
                            {
                                setTaniCodeFromName(udtDetail, name);
                            }
                            udtDetail.PropertyChanged += meisaiDetail_PropertyChanged;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // The handler is detached only in the tellador unit-link case and is
                        // reattached under the same test below. Both tests must stay identical, or
                        // the handler is left off or attached twice.
                        if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsTaniRendo
                        && App.Current.OptionCode == ClientConstant.OPT_CODE.tellador && udtDetail.MOTO_TEI_KBN == 2 )
                        {
                            udtDetail.PropertyChanged -= meisaiDetail_PropertyChanged;
                        }

                        // 本体単位変更可否欄でなければ
                        if (!SuspendTaniCodeNameSync)
                        {
                            // When SuspendTaniCodeNameSync is on the code is left alone, so the
                            // unit code and the unit name can differ. The linking below still
                            // runs.
                            setTaniCodeFromName(udtDetail, name);
                        }
                        if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsTaniRendo
                        && App.Current.OptionCode == ClientConstant.OPT_CODE.tellador && udtDetail.MOTO_TEI_KBN == 2 )
                        {
                            udtDetail.PropertyChanged += meisaiDetail_PropertyChanged;
                        }
                        rendoMeisaiValTo(udtMeisai, udtDetail, name);

                        // This applies only with ENV_CLEAR_TANKA_WITH_TANI_CLEAR on and for a row
                        // that has no child rows (HasKaiMeisai false). The clear is queued with
                        // Dispatcher.BeginInvoke, so TANI_NM is tested after the current handling
                        // finishes. If the unit is still empty then, the unit price and its
                        // formula are cleared and the amount class is set to 0. A unit entered in
                        // the meantime keeps the price.
                        if ( K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_CLEAR_TANKA_WITH_TANI_CLEAR && !HasKaiMeisai(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO))
                            {
                                Panel.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    if (string.IsNullOrEmpty(udtDetail.TANI_NM))
                                    {
                                        udtDetail.MEISAI_TN = null;
                                        udtDetail.MEISAI_TN_KEISANSHIKI = null;
                                        udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                                    }
                                }));
                            }

                        //掛け率
                        chgMeisaiKakeRt(udtDetail, "MEISAI_SU_RT");

                        // chgMeisaiKakeRt above is passed MEISAI_SU_RT rather than TANI_NM, so the
                        // quantity rate is recalculated for the new unit. With quantity class 3,
                        // setMeisaiSuFromSekeiSu also rederives the quantity.
                        if (udtDetail.MEISAI_SU_UCHI_KBN == 3)
                        {
                            setMeisaiSuFromSekeiSu(udtDetail);
                        }
                    }

                    if (udtDetail.MOTO_TEI_KBN == 0 && App.Current.SystemType == 1)
                    {
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                    }
                    else if (udtDetail.MOTO_TEI_KBN == 1 && App.Current.SystemType == 1)
                    {
                        // For a parent row (MOTO_TEI_KBN 1), getBindRowIdxByDetail can return no
                        // index, so the row is restyled only when an index is found. The main-row
                        // branch above passes the result straight on.
                        int? rowIdx = Panel.getBindRowIdxByDetail(udtDetail);
                        if (rowIdx.HasValue)
                        {
                            Panel.SetSpreadStyleMeisai(rowIdx.Value, 1);
                        }
                    }

                    // Under tellador with unit linking on, a change on a MOTO_TEI_KBN 2 row is
                    // pushed by rendoTaniBikoValTo. With SHOW_MESSAGE_TANI_BIKO_RENDO off it is
                    // pushed at once. Otherwise E010_290_BaseSagyoRendoConfirm may ask first, and
                    // isExecConfirm records the answer.
                    if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsTaniRendo
                        && App.Current.OptionCode == ClientConstant.OPT_CODE.tellador && udtDetail.MOTO_TEI_KBN == 2)
                    {
                        if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO == true)
                        {
                            E010_290_BaseSagyoRendoConfirm dlg = new E010_290_BaseSagyoRendoConfirm();
                            // When opened from the search screen, the dialog is centred on
                            // callWindow. Otherwise Panel.Win owns it and setWindow receives the
                            // active panel.
                            if (kensakuGamenFlg == true)
                            {
                                dlg.Owner = callWindow;
                                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            }
                            else
                            {
                                dlg.Owner = Panel.Win;
                                dlg.setWindow(Panel.Win.ActivePanel);// A/R用
                            }

                            // During a paste or clear that touches many rows, only a change made
                            // while showConfirmWindow is set shows the dialog. showConfirmWindow
                            // is then cleared, and later rows reuse the stored isExecConfirm
                            // answer without asking. This method never sets showConfirmWindow back
                            // to true.
                            if (this.IsPasteOrClear)
                            {
                                if (showConfirmWindow == true)
                                {
                                    if (dlg.ShowDialog() == true)
                                    {
                                        rendoTaniBikoValTo(udtDetail, name);
                                        isExecConfirm = true;
                                    }
                                    else
                                    {
                                        isExecConfirm = false;
                                    }

                                }
                                else
                                {
                                    if (isExecConfirm == true)
                                    {
                                        rendoTaniBikoValTo(udtDetail, name);
                                    }
                                }

                                showConfirmWindow = false;
                            }
                            else
                            {
                                // For a single edit, the unit is compared with the parent row,
                                // which is the first row in MeisaiDetailList with the same numbers
                                // and MOTO_TEI_KBN 1. Example: if the parent unit is empty, the
                                // unit is pushed without asking. If the parent has "m" and this
                                // row "kg", the dialog asks. If both hold "kg", nothing happens
                                // and isExecConfirm keeps its value. With no parent row, neither
                                // branch runs.
                                if (MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().Count > 0 && string.IsNullOrEmpty(MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().ElementAt(0).TANI_NM))
                                {
                                    rendoTaniBikoValTo(udtDetail, name);
                                    isExecConfirm = true;
                                }
                                else if (MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().Count > 0 && MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().ElementAt(0).TANI_NM != udtDetail.TANI_NM)
                                {
                                    if (dlg.ShowDialog() == true)
                                    {
                                        rendoTaniBikoValTo(udtDetail, name);
                                        isExecConfirm = true;
                                    }
                                    else
                                    {
                                        isExecConfirm = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            rendoTaniBikoValTo(udtDetail, name);
                            isExecConfirm = true;
                        }
                    }

                    break;

                // Remarks follow the same rules as the unit above, gated by IsBikoRendo and
                // compared on MEISAI_BIKO. showConfirmWindow and isExecConfirm are shared with the
                // unit case, so during one paste a single answer covers both fields.
                case "MEISAI_BIKO":
                    if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsBikoRendo
                        && App.Current.OptionCode == ClientConstant.OPT_CODE.tellador && udtDetail.MOTO_TEI_KBN == 2 )
                    {
                        if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO == true)
                        {
                            E010_290_BaseSagyoRendoConfirm dlg = new E010_290_BaseSagyoRendoConfirm();
                            if (kensakuGamenFlg == true)
                            {
                                dlg.Owner = callWindow;
                                dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            }
                            else
                            {
                                dlg.Owner = Panel.Win;
                                dlg.setWindow(Panel.Win.ActivePanel);// A/R用
                            }

                            if (this.IsPasteOrClear)
                            {
                                if (showConfirmWindow == true)
                                {
                                    if (dlg.ShowDialog() == true)
                                    {
                                        rendoTaniBikoValTo(udtDetail, name);
                                        isExecConfirm = true;
                                    }
                                    else
                                    {
                                        isExecConfirm = false;
                                    }

                                }
                                else
                                {
                                    if (isExecConfirm == true)
                                    {
                                        rendoTaniBikoValTo(udtDetail, name);
                                    }
                                }

                                showConfirmWindow = false;
                            }
                            else
                            {
                                // As with the unit, an empty parent remark is filled without
                                // asking, a different one asks first, and an equal one is left
                                // alone.
                                if (MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().Count > 0 && string.IsNullOrEmpty(MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().ElementAt(0).MEISAI_BIKO))
                                {
                                    rendoTaniBikoValTo(udtDetail, name);
                                    isExecConfirm = true;
                                }
                                else if (MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().Count > 0 && MeisaiCalc.MeisaiDetailList.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO) && (A.MOTO_TEI_KBN == 1)).ToList().ElementAt(0).MEISAI_BIKO != udtDetail.MEISAI_BIKO)
                                {
                                    if (dlg.ShowDialog() == true)
                                    {
                                        rendoTaniBikoValTo(udtDetail, name);
                                        isExecConfirm = true;
                                    }
                                    else
                                    {
                                        isExecConfirm = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            rendoTaniBikoValTo(udtDetail, name);
                            isExecConfirm = true;
                        }
                    }

                    break;

                case "MEISAI_SU":
                    // The cell colour is set before the ignore-list check, so a quantity written
                    // by linking still gets its colour even when recalculation is skipped.
                    if (Panel != null)
                    {
                        // ユーザー数量入力かチェック
                        Panel.SetNumberCellForeColor(udtDetail, name, udtDetail.MEISAI_SU);
                    }

                    // リンク元項目削除リストに含まれている場合は削除する
                    if (containsIgnoreList(name, udtDetail))
                    {
                        // A quantity on the ignore list is consumed here and skips the amount
                        // calculation and the linking below. IsValueChanged is still set at the
                        // end.
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    // Amount classes 12 and 14 derive the unit price through
                    // calcTankaByFuzokuGosei. Every other class recalculates the amount, and under
                    // belsavex the tax amount is recomputed as well.
                    switch (udtDetail.MEISAI_KIN_UCHI_KBN)
                    {
                        case 12:
                        case 14:
                            // 附属合成率
                            calcTankaByFuzokuGosei(udtDetail);
                            break;

                        default:
                            // 金額計算
                            calcMeisaiKingaku(udtDetail);

                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.belsavex)
                            {
                                // 税入力単価に数量乗じて計算し表示
                                calcZeGaku(udtDetail);
                            }
                            break;
                    }

                    if (isZokuseiMeisai(udtDetail))
                    {
                        // 連動がない場合のみ連動する
                        if (!RendoAll(udtDetail, name))
                        {
                            // Under tellador, some rows first get a quantity rate of 1 and 0
                            // decimal places before rendoMeisaiValTo copies the quantity. These
                            // are rows whose quantity links from this row's MOTO_TEI_KBN and whose
                            // quantity class is 0, 1 or 2. Example: a change on the main row
                            // (MOTO_TEI_KBN 0) resets the rows with MEISAI_SU_RENDO_MOTO_TEI_KBN
                            // 0. The matches are collected with ToArray before the loop writes to
                            // them.
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.tellador)
                            {
                                
                                IEnumerable<UdtIOMeisaiDetail> list = getMeisaiDetailList(udtDetail);

                                var mdList = list.Where(item => item.MEISAI_SU_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                            && (item.MEISAI_SU_UCHI_KBN == 0 || item.MEISAI_SU_UCHI_KBN == 1 || item.MEISAI_SU_UCHI_KBN == 2)
                            ).ToArray();

                                foreach (UdtIOMeisaiDetail mDetail in mdList)
                                {
                                    mDetail.MEISAI_SU_RT = 1;
                                    mDetail.MEISAI_SU_SHOSU_KETA = 0;
                                }

                            }

                            rendoMeisaiValTo(udtMeisai, udtDetail, name);
                        }

                        // Under belsavex, the row is restyled only while IsKyochoEdit is true.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
                        {
                            if (Panel.Win.MitViewModel.IsKyochoEdit == true)
                            {
                                Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                            }
                        }
                    }

                    break;

                case "MEISAI_SU_UCHI_KBN":
                    // The class's display name is looked up by GetHanyoName with the fixed key
                    // 2340.
                    udtDetail.MEISAI_SU_UCHI_KBN_NM = GetHanyoName(2340, udtDetail.MEISAI_SU_UCHI_KBN);

                    // Class 1 pulls the quantity from its linked source row. Class 3 rederives it
                    // through setMeisaiSuFromSekeiSu. Any other class, 0 and 2 included, clears
                    // the quantity rate.
                    switch (udtDetail.MEISAI_SU_UCHI_KBN)
                    {
                        case 1:
                            rendoMeisaiValFrom(udtMeisai, udtDetail, "MEISAI_SU_RENDO_MOTO_TEI_KBN");

                            break;

                        case 3:
                            setMeisaiSuFromSekeiSu(udtDetail);

                            break;

                        default:
                            udtDetail.MEISAI_SU_RT = null;

                            break;
                    }

                    // Only class 2 keeps its quantity formula. Every other class clears
                    // MEISAI_SU_KEISANSHIKI before the change event is raised.
                    if (udtDetail.MEISAI_SU_UCHI_KBN != 2)
                    {
                        udtDetail.MEISAI_SU_KEISANSHIKI = null;
                    }
                    createOnChangeValueEvent(udtDetail, SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU_UCHI_KBN), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_SU_UCHI_KBN);
                    break;

                case "HOKYU_RT":
                    // A change in this rate matters here only for quantity class 3, where it
                    // rederives the quantity.
                    if (udtDetail.MEISAI_SU_UCHI_KBN == 3)
                    {
                        setMeisaiSuFromSekeiSu(udtDetail);
                    }

                    break;

                case "MEISAI_SU_RT":
                case "TEIKA_RT":
                case "TNKA_KAKE_RT":
                    // If the list-price rate changes on a main row whose parent has a TEIKA_KG,
                    // the amount class switches to 1. chgMeisaiKakeRt then recalculates with the
                    // new rate.
                    if (name == "TEIKA_RT"
                        && (udtDetail.MOTO_TEI_KBN == 0 && udtMeisai.TEIKA_KG != null))
                    {
                        udtDetail.MEISAI_KIN_UCHI_KBN = 1;
                    }

                    chgMeisaiKakeRt(udtDetail, name);
                    break;

                case "TEIKA_KG":
                    // Entering a list price sets amount class 1 on any row. Under system type 1,
                    // only the main row is restyled.
                    udtDetail.MEISAI_KIN_UCHI_KBN = 1;

                    if (udtDetail.MOTO_TEI_KBN == 0 && App.Current.SystemType == 1)
                    {
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                    }

                    break;

                case "MEISAI_TN":
                    // Under norrovik a manual unit price change clears the assessment fields. On a
                    // non-tei property this applies to the main row, on a tei property to the
                    // parent row. The handler is detached so that clearing does not trigger a new
                    // calculation. DALRIVOBikoCalcFlg skips the clear when the price itself came from
                    // that calculation, and it is reset after each use.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik && !DALRIVOBikoCalcFlg)
                    {
                        UdtIOMeisaiDALRIVOBiko DALRIVOBiko = MeisaiCalc.MeisaiDALRIVOBiko.Where((A) => (A.MEISAI_NO == udtDetail.MEISAI_NO) && (A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO)).FirstOrDefault();
                        if (DALRIVOBiko != null)
                        {
                            DALRIVO_common dalrivo_common = new DALRIVO_common();
                            // Whether the property counts as tei is decided from MITSUMORICODE_TXT
                            // of the first BukenInf entry. First throws if that list is empty.
                            if (!dalrivo_common.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                            {
                                if (udtDetail.MOTO_TEI_KBN == 0)
                                {
                                    DALRIVOBiko.PropertyChanged -= meisaiDALRIVOBiko_PropertyChanged;

                                    DALRIVOBiko.SATEI_RITSU = null;
                                    DALRIVOBiko.KEIHIKOMI_TN_DALRIVO = null;
                                    DALRIVOBiko.GYOSHA_TN_DALRIVO = null;
                                    DALRIVOBiko.GYOSHA_NM = null;
                                    DALRIVOBiko.KIHI_RITSU = null;

                                    DALRIVOBiko.PropertyChanged += meisaiDALRIVOBiko_PropertyChanged;
                                }
                            }
                            if (dalrivo_common.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                            {
                                if (udtDetail.MOTO_TEI_KBN == 1)
                                {
                                    DALRIVOBiko.PropertyChanged -= meisaiDALRIVOBiko_PropertyChanged;

                                    DALRIVOBiko.SATEI_RITSU = null;
                                    DALRIVOBiko.KEIHIKOMI_TN_DALRIVO = null;
                                    DALRIVOBiko.GYOSHA_TN_DALRIVO = null;
                                    DALRIVOBiko.GYOSHA_NM = null;
                                    DALRIVOBiko.KIHI_RITSU = null;

                                    DALRIVOBiko.PropertyChanged += meisaiDALRIVOBiko_PropertyChanged;
                                }
                            }
                        }
                    }
                    // This reset runs for every option, not only norrovik.
                    DALRIVOBikoCalcFlg = false;

                    if (Panel != null)
                    {
                        Panel.SetNumberCellForeColor(udtDetail, name, udtDetail.MEISAI_TN);
                    }

                    // For parent classes 3 and 4, a unit-price change is not recalculated. The
                    // pending ignore entry and the row's ignoreObjectList entry are both consumed,
                    // and the method returns before the final event.
                    if(udtMeisai.MEISAI_ZOKUSEI_KBN == 3 || udtMeisai.MEISAI_ZOKUSEI_KBN == 4)
                    {
                        removeIgnoreList(name, udtDetail);
                        ignoreObjectList.Remove(udtDetail);
                        return;
                    }

                    // リンク元項目削除リストに含まれている場合は削除する
                    if (this.containsIgnoreList(name, udtDetail))
                    {
                        // There are three outcomes here. A price on the ignore list is only
                        // consumed. A row in ignoreObjectList is removed and skips the amount
                        // calculation once. Otherwise the amount, and under belsavex the tax, is
                        // recalculated. The linking and styling below run only for the last two.
                        this.removeIgnoreList(name, udtDetail);
                    }
                    else
                    {
                        // 除外リストに含まれている場合は除外する（自動計算処理の判定判断用）
                        if (this.ignoreObjectList.Contains(udtDetail))
                        {
                            this.ignoreObjectList.Remove(udtDetail);
                        }
                        else
                        {
                            // 金額計算
                            calcMeisaiKingaku(udtDetail);

                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.belsavex)
                            {
                                // 税入力単価に数量乗じて計算し表示
                                calcZeGaku(udtDetail);
                            }
                        }

                        if (isZokuseiMeisai(udtDetail))
                        {
                            // 連動がない場合のみ連動する
                            if (!RendoAll(udtDetail, name))
                            {
                                if (App.Current.OptionCode == ClientConstant.OPT_CODE.tellador)
                                {
                                    // This matches the quantity reset above. Tellador rows whose
                                    // price links from this row's MOTO_TEI_KBN, with amount class
                                    // 0, 2 or 5, get TNKA_KAKE_RT 1 and MEISAI_TN_SHOSU_KETA 0
                                    // before the price is copied.
                                    IEnumerable<UdtIOMeisaiDetail> list = getMeisaiDetailList(udtDetail);

                                    var mdList = list.Where(item => item.MEISAI_TN_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                                                 && (item.MEISAI_KIN_UCHI_KBN == 0 || item.MEISAI_KIN_UCHI_KBN == 2 || item.MEISAI_KIN_UCHI_KBN == 5)
                                    ).ToArray();

                                    foreach (UdtIOMeisaiDetail mDetail in mdList)
                                    {
                                        mDetail.TNKA_KAKE_RT = 1;
                                        mDetail.MEISAI_TN_SHOSU_KETA = 0;
                                    }
                                }

                                rendoMeisaiValTo(udtMeisai, udtDetail, name);
                            }
                        }

                        if (App.Current.SystemType == 1)
                        { Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1); }
                    }

                    // For amount class 1, the exclusion name is cleared and the class is written
                    // again. If clearing the name leads back into the KINGAKU_TAISHOGAI_NM case,
                    // that case sees an empty name and sets the class to 0. The second write puts
                    // 1 back.
                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 1)
                    {
                        udtDetail.KINGAKU_TAISHOGAI_NM = null;
                        udtDetail.MEISAI_KIN_UCHI_KBN = 1;
                    }

                    // Under brateno, a main row is restyled after any price change that reaches
                    // this point.
                    if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.brateno)
                    {
                        if (udtDetail.MOTO_TEI_KBN == 0)
                        {
                            Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                        }
                    }

                    break;

                case "NEBIKI_KG":
                    // リンク元項目削除リストに含まれている場合は削除する
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    switch (udtDetail.MEISAI_KIN_UCHI_KBN)
                    {
                        case 12:
                        case 14:
                            // 附属合成率
                            calcTankaByFuzokuGosei(udtDetail);
                            break;

                        default:
                            CalcTankaByNebiki(udtDetail);
                            break;
                    }
                    createOnChangeValueEvent(udtDetail, SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.NEBIKI_KG), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_NEBIKI_KINGAKU);

                    break;

                case "MEISAI_KIN_UCHI_KBN":
                    // The class's display name is looked up by GetHanyoName with the fixed key
                    // 790. After that the steps run in this order: unit-price recalculation,
                    // chgMeisaiKbn, amount and tax, the class-specific step, formula clearing,
                    // autoCalc and finally the change event.
                    udtDetail.MEISAI_KIN_UCHI_KBN_NM = GetHanyoName(790, udtDetail.MEISAI_KIN_UCHI_KBN);

                    // 単価再計算
                    ReCalcTanka(udtDetail);

                    chgMeisaiKbn(udtDetail, name);

                    // 金額計算
                    calcMeisaiKingaku(udtDetail);

                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.belsavex)
                    {
                        // 税入力単価に数量乗じて計算し表示
                        calcZeGaku(udtDetail);
                    }

                    // Classes 0 and 5 drop the unit-price rate. Class 2 pulls the price from its
                    // linked source row. Classes 10 to 14 link the amount class, unless this
                    // change was itself written by a link. Class 6 resets a nonzero parent
                    // MEISAI_ZOKUSEI_KBN to 0. Every other class, such as 1, 3 or 9, refreshes the
                    // price through renewTankaFromKai.
                    switch (udtDetail.MEISAI_KIN_UCHI_KBN)
                    {
                        case 0:
                        case 5:
                            udtDetail.TNKA_KAKE_RT = null;
                            break;
                        case 2:
                            rendoMeisaiValFrom(udtMeisai, udtDetail, "MEISAI_TN_RENDO_MOTO_TEI_KBN");
                            break;
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                            // リンク元項目削除リストに含まれている場合は削除する
                            if (containsIgnoreList(name, udtDetail))
                            {
                                removeIgnoreList(name, udtDetail);
                            }
                            else
                            {
                                linkMeisaiKinKbn(udtDetail);
                            }
                            break;

                        case 6:
                            if (udtMeisai.MEISAI_ZOKUSEI_KBN != 0)
                            {
                                if (udtDetail.MEISAI_KIN_UCHI_KBN == 6)
                                { udtMeisai.MEISAI_ZOKUSEI_KBN = 0; }
                            }
                            break;

                        default:
                            renewTankaFromKai(udtDetail);
                            break;
                    }

                    // Only class 5 keeps its unit-price formula. Every other class clears
                    // MEISAI_TN_KEISANSHIKI before autoCalc runs.
                    if (udtDetail.MEISAI_KIN_UCHI_KBN != 5)
                    {
                        udtDetail.MEISAI_TN_KEISANSHIKI = null;
                    }

                    autoCalc(udtDetail);

                    createOnChangeValueEvent(udtDetail, SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KIN_UCHI_KBN), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_KIN_UCHI_KBN);
                    break;

                case "TANI_CD":
                    // リンク元項目削除リストに含まれている場合は削除する
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }
                    // コード=>名称のリンク順が逆転する問題対応
                    else if (ignoreObjectList.Contains(udtDetail))
                    {
                        ignoreObjectList.Remove(udtDetail);
                        rendoMeisaiValToForTani(udtDetail);

                        break;
                    }

                    // 本体単位変更可否欄でなければ
                    if (!SuspendTaniCodeNameSync)
                    {
                        udtDetail.TANI_NM = getTaniName(udtDetail.TANI_CD);
                    }

                    rendoMeisaiValTo(udtMeisai, udtDetail, name);
                    break;

                case "MEISAI_KG":
                case "HAIJO_FLG":
                    // For parent classes 3 and 4, an amount or exclusion-flag change only raises
                    // the calculation-pattern event directly and consumes any ignore entry. It
                    // then returns, so the final KeisanTarget check and IsValueChanged are
                    // skipped.
                    if (udtMeisai.MEISAI_ZOKUSEI_KBN == 3 || udtMeisai.MEISAI_ZOKUSEI_KBN == 4)
                    {
                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
                        removeIgnoreList(name, udtDetail);
                        return;
                    }

                    // 除外リストに含まれている場合は除外する（自動計算処理の判定判断用）
                    if (ignoreObjectList.Contains(udtDetail))
                    {
                        ignoreObjectList.Remove(udtDetail);
                        break;
                    }

                    // When isZokuseiMeisai holds, four steps run in order: autoCalc,
                    // tateKeisanAll, the amount event, and setOyaTanka, which updates the parent
                    // price.
                    if (isZokuseiMeisai(udtDetail))
                    {
                        // 金額計算
                        autoCalc(udtDetail);

                        tateKeisanAll(udtDetail);

                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_KINGAKU);
                        setOyaTanka(udtDetail);
                    }

                    // HAIJO_FLG also raises the KEI_KBN event. Under system type 1 it restyles the
                    // row for any MOTO_TEI_KBN.
                    if (name == "HAIJO_FLG")
                    {
                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEI_KBN);

                        if (App.Current.SystemType == 1)
                        {
                            Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                        }
                    }

                    break;

                case "MOKUHYO_KG":
                    createOnChangeValueEvent(udtDetail, SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.MOKUHYO_KG), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_MOKUHYO_KINGAKU);
                    break;

                case "KANKEIGIRI_FLG":
                    setOyaTanka(udtDetail);
                    break;

                case "MEISAI_KIGO_RENDO_MOTO_TEI_KBN":
                case "MEISAI_NM_RENDO_MOTO_TEI_KBN":
                case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TN_RENDO_MOTO_TEI_KBN":
                    rendoMeisaiValFrom(udtMeisai, udtDetail, name);
                    break;

                case "MEISAI_TEKI_RENDO_MOTO_TEI_KBN":
                    rendoMeisaiTekiyo(udtDetail);
                    break;

                case "MEISAI_SU_SHOSU_KETA":
                case "MEISAI_SU_KEISANSHIKI":
                case "MEISAI_TN_SHOSU_KETA":
                case "MEISAI_TN_KEISANSHIKI":
                    // Decimal places and formulas only consume a pending ignore entry and return,
                    // so they never set IsValueChanged here.
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                    }

                    return;
                case "JUZOKU_GYOSU":
                    // The parent line's number, MEISAI_NO or else KARI_MEISAI_NO, is recorded once
                    // in TekiyoUpdateNoList. Example: a parent with MEISAI_NO null and
                    // KARI_MEISAI_NO 7 adds 7, unless 7 is already listed.
                    long? CopyMeisai = udtMeisai.MEISAI_NO == null ? udtMeisai.KARI_MEISAI_NO : udtMeisai.MEISAI_NO;
                    if (!(TekiyoUpdateNoList.Contains(CopyMeisai)))
                    {
                        TekiyoUpdateNoList.Add(CopyMeisai);
                    }
                    break;

                case "KINGAKU_TAISHOGAI_NM":
                case "KINGAKU_TAISHOGAI_CD":
                    // Emptying the name also clears the code. After setKingakuBugakariKeisu, the
                    // amount class becomes 9 if the code is non-empty or the name has non-blank
                    // text, and 0 otherwise. Example: a name of two spaces with no code is not
                    // empty, so the code is not cleared here; neither test for 9 matches, and the
                    // class becomes 0.
                    if (name == "KINGAKU_TAISHOGAI_NM" && string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_NM))
                    {
                        udtDetail.KINGAKU_TAISHOGAI_CD = null;
                    }

                    // 掛率を自動追加
                    setKingakuBugakariKeisu(udtDetail);

                    // 行の金額内訳を９：計算式にする
                    if (udtDetail.KINGAKU_TAISHOGAI_CD != null && !string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_CD))
                    {
                        udtDetail.MEISAI_KIN_UCHI_KBN = 9;
                    }
                    else if (!string.IsNullOrEmpty(udtDetail.KINGAKU_TAISHOGAI_NM) && !string.IsNullOrWhiteSpace(udtDetail.KINGAKU_TAISHOGAI_NM))
                    {
                        udtDetail.MEISAI_KIN_UCHI_KBN = 9;
                    }
                    else
                    {
                        udtDetail.MEISAI_KIN_UCHI_KBN = 0;
                    }

                    // This needs a MEISAI_NO or KARI_MEISAI_NO and a MOTO_TEI_KBN; Value on a null
                    // throws InvalidOperationException. The row is then restyled for any system
                    // type.
                    setTaishoGaiKG_value((udtDetail.MEISAI_NO ?? udtDetail.KARI_MEISAI_NO).Value, udtDetail.MOTO_TEI_KBN.Value, udtDetail);
                    Panel.SetSpreadStyleMeisai(
                        Panel.getBindRowIdxByDetail(udtDetail), 1);

                    break;

                case "SATEI_TN":
                    // chgMeisaiSatei recalculates from the assessed price. The class 1 rewrite
                    // below follows the same pattern as in the unit-price case.
                    chgMeisaiSatei(udtDetail);
                    if (udtDetail.MOTO_TEI_KBN == 0 && App.Current.SystemType == 1)
                    {
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                    }

                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 1)
                    {
                        udtDetail.KINGAKU_TAISHOGAI_NM = null;
                        udtDetail.MEISAI_KIN_UCHI_KBN = 1;
                    }
                    break;

                case "BUGAKARI":
                    // Only under system type 1 is the value linked and copied to the
                    // KohiDetailList entries that share the row's KARI_MEISAI_NO. A row without a
                    // KARI_MEISAI_NO copies nothing. Main-row restyling is a separate step.
                    if (App.Current.SystemType == 1)
                    {
                        // 連動がない場合のみ連動する
                        if (!RendoAll(udtDetail, name))
                        {
                            rendoMeisaiValTo(udtMeisai, udtDetail, name);
                        }
                        if (udtDetail.KARI_MEISAI_NO != null)
                        {
                            foreach (var kohiItem in MeisaiCalc.KohiDetailList.Where(i => i.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO))
                            {
                                kohiItem.BUGAKARI = udtDetail.BUGAKARI;
                            }
                        }
                    }
                    if (udtDetail.MOTO_TEI_KBN == 0 && App.Current.SystemType == 1)
                    {
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtDetail), 1);
                    }

                    break;

                case "KOSU_SHUBETSU_CD":
                    // Outside system type 1 the switch is left with no further work, but
                    // IsValueChanged is still set. Otherwise KohiDetailList entries are matched on
                    // KARI_MEISAI_NO when the row has one, and on MEISAI_NO when it does not.
                    if (App.Current.SystemType != 1)
                    {
                        break;
                    }

                    // 連動がない場合のみ連動する
                    if (!RendoAll(udtDetail, name))
                    {
                        rendoMeisaiValTo(udtMeisai, udtDetail, name);
                    }
                    if (udtDetail.KARI_MEISAI_NO != null)
                    {
                        foreach (var kohiItem in MeisaiCalc.KohiDetailList.Where(i => i.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO))
                        {
                            kohiItem.KOSU_SHUBETSU_CD = udtDetail.KOSU_SHUBETSU_CD;
                        }
                    }
                    else if (udtDetail.MEISAI_NO != null)
                    {
                        foreach (var kohiItem in MeisaiCalc.KohiDetailList.Where(i => i.MEISAI_NO == udtDetail.MEISAI_NO))
                        {
                            kohiItem.KOSU_SHUBETSU_CD = udtDetail.KOSU_SHUBETSU_CD;
                        }
                    }

                    break;

                case "BUGAKARI_KEISANSHIKI":
                    // A formula change raises the event under the BUGAKARI property name, not
                    // under the formula's own name.
                    createOnChangeValueEvent(udtDetail, SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.BUGAKARI), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_DETAIL_BUGAKARI);
                    break;

                case "BESHI_BUNBO_TANI_SU":
                    if (Panel != null)
                    {
                        // ユーザー数量入力かチェック
                        Panel.SetNumberCellForeColor(udtDetail, name, udtDetail.BESHI_BUNBO_TANI_SU);
                    }

                    // The cell colour is updated before caclTankaByTaniSuryo recalculates the unit
                    // price from this quantity.
                    caclTankaByTaniSuryo(udtDetail);
                    break;

                case "ZEIRITSU_KBN":
                    // A change of tax-rate class only recomputes the tax amount through
                    // calcZeGaku.
                    calcZeGaku(udtDetail);
                    break;

                case "ZEIGAKU_KG":
                    createOnChangeValueEvent(udtDetail, SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.ZEIGAKU_KG), E010_ChangeValueEventArgs.VALUE_TYPE.ZEIGAKU_KG);
                    break;

                default:
                    // Names with no case leave here, without the final event and without setting
                    // IsValueChanged.
                    return;
            }

            // Names listed in KeisanTarget also raise the calculation-pattern event, after their
            // case's own work has finished.
            if (KeisanTarget.Contains(name))
            {
                createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
            }
            this.IsValueChanged = true;
        }

        #endregion メソッド-計算系
    }
}
