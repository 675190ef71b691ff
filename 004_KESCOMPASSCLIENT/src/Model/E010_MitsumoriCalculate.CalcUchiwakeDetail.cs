/*
 * Reacts to a change of one named property on a breakdown detail row and carries out what that
 * change implies: it recalculates amounts, copies values to and from linked rows, asks the user
 * before copying unit or remarks, and raises change events for the estimate. Before the
 * property-specific work, the row's breakdown information is looked up and the update flags and
 * updater code are set. A switch on the property name then picks the handling. A case that ends
 * with break falls through to the pattern-item event and sets IsValueChanged, while a case that
 * ends with return skips both. Several cases read and consume entries in the per-property ignore
 * list and in ignoreObjectList, so a value that was set on purpose is not recalculated a second
 * time. The unit and remarks cases share showConfirmWindow and isExecConfirm so that a paste or
 * clear shows the confirmation only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算のモデルを定義します。
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// Takes the changed row and the property name. The three key properties UPDATE_CD,
        /// UCHIWAKE_NO and KARI_UCHIWAKE_NO return right after DataUpdateFlg and
        /// IsUpdateByOneOperation are set, so even they still mark the data as updated. The
        /// uchiwakeDetail_PropertyChanged handler is detached and reattached around some steps so
        /// that writes made here do not come back into this method.
        /// </summary>
        private void calcUchiwakeDetail(UdtIOUchiwakeDetail udtDetail, string name)
        {
            // 内訳情報を取得
            UdtIOUchiwakeInf udtInf = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            // 見積金額をNull補正する為にデータ更新フラグをTrueにする
            DataUpdateFlg = true;
            // 一操作での更新
            IsUpdateByOneOperation = true;
            // プロパティ名が「UPDATE_CD」の場合、「UCHIWAKE_NO」の場合、「KARI_UCHIWAKE_NO」の場合除く。
            if (name == "UPDATE_CD" || name == "UCHIWAKE_NO" || name == "KARI_UCHIWAKE_NO")
                return;

            // 更新者コード
            string name2 = CommonUtility.GetPropertyName<String>(() => udtDetail.UPDATE_CD);
            // name ≠ '更新者コード'の場合、更新者コードが'変更'
            if (name != name2)
            {
                // The updater code is refreshed for every property that reaches this point, before
                // the switch below runs.
                this.setUpdateCd(udtDetail, name2);
            }
            // A property name with no case here takes the default branch and returns. In that case
            // neither the pattern-item event nor IsValueChanged is set.
            switch (name)
            {
                // 品番
                case "KIGO_NM":
                    // Uses the bool that RendoAll returns. Only when it is false are the values
                    // pushed to the linked rows with rendoUchiwakeValTo.
                    if (!RendoAll(udtDetail, name))
                        rendoUchiwakeValTo(udtInf, udtDetail, name); // 移送
                    break;

                // 単位
                case "TANI_NM":
                    // The ignore-list entry for this property and row is removed as soon as it is
                    // found, so it suppresses one change only. Because of this, the unit name is
                    // not copied to linked rows here.
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        // Unlike the else branch below, this condition does not check IsTaniRendo.
                        // It only requires system type 0, the E-COMPASS option and a HIKYO row.
                        if (App.Current.SystemType == 0 && App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS &&
                            udtDetail.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.HIKYO)
                        {
                            // Detaching the handler means that any property setTaniCodeFromName
                            // writes on this row does not re-enter this method while the code is
                            // derived.
                            udtDetail.PropertyChanged -= uchiwakeDetail_PropertyChanged;
                            // A row that is listed in ignoreObjectList keeps its current unit
                            // code. Its entry is left in place for the TANI_CD or UCHIWAKE_TN case
                            // to consume.
                            if (!ignoreObjectList.Contains(udtDetail))
                            {
                                setTaniCodeFromName(udtDetail, name);
                            }

                            udtDetail.PropertyChanged += uchiwakeDetail_PropertyChanged;
                        }
                    }
                    else
                    {
                        // The handler is detached only in linked-unit mode on a HIKYO row. Outside
                        // that mode, the properties set by setTaniCodeFromName still raise the
                        // handler as usual.
                        if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsTaniRendo &&
                            App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS && udtDetail.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.HIKYO)
                        {
                            udtDetail.PropertyChanged -= uchiwakeDetail_PropertyChanged;
                        }

                        // Derives the unit code from the unit name that was just entered.
                        setTaniCodeFromName(udtDetail, name);

                        // This condition must match the detach condition above exactly. If the two
                        // drift apart, the handler could be attached twice or stay off for this
                        // row.
                        if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsTaniRendo && App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS &&
                            udtDetail.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.HIKYO)
                        {
                            udtDetail.PropertyChanged += uchiwakeDetail_PropertyChanged;
                        }

                        // Copies the new unit name to the linked rows before the price-clearing
                        // and rate steps below.
                        rendoUchiwakeValTo(udtInf, udtDetail, name); // 移送
                        // The unit price is cleared only when the setting asks for it and the row
                        // has no child breakdown. HasKaiUchiwake is checked by number, with the
                        // provisional number used as the fallback.
                        if (Properties.Settings.Default.ENV_CLEAR_TANKA_WITH_TANI_CLEAR &&
                            !HasKaiUchiwake(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO))
                        {
                            // The work is queued on the panel's dispatcher, so TANI_NM is read
                            // again only after the current change handling has finished. If the
                            // unit was filled in again by then, nothing is cleared.
                            Panel.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // 行単価クリア(RT計算数量クリアの前に)
                                if (string.IsNullOrEmpty(udtDetail.TANI_NM))
                                {
                                    // Clearing the price also clears its formula, and the
                                    // amount-breakdown kind is reset to 0. An emptied unit
                                    // therefore leaves no value and no formula behind.
                                    udtDetail.UCHIWAKE_TN = null;
                                    udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                                    udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                                }

                            }));
                        }

                        // Runs the same rate routine as the UCHIWAKE_SU_RT case, with the
                        // quantity-rate property name passed in.
                        chgUchiwakeKakeRt(udtDetail, "UCHIWAKE_SU_RT"); // 数量内訳数量区分変更
                    }

                    // 単位連動
                    if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsTaniRendo && App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS &&
                        udtDetail.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.HIKYO)
                    {
                        // When the confirmation setting is off, the code skips the dialog and goes
                        // to the else branch, which always copies the unit or remarks and sets
                        // isExecConfirm to true.
                        if (Properties.Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO)
                        {
                            // The dialog object is created before the code knows whether it will
                            // be shown. In several paths below it is never opened.
                            var confirmWindow = new E010_290_BaseSagyoRendoConfirm();
                            // When the change comes from the search screen, the dialog is owned by
                            // callWindow and centred on it. Otherwise it is owned by the main
                            // window and positioned with the active panel.
                            if (this.kensakuGamenFlg == true)
                            {
                                confirmWindow.Owner = this.callWindow;
                                confirmWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            }
                            else
                            {
                                confirmWindow.Owner = Panel.Win;
                                confirmWindow.setWindow(Panel.Win.ActivePanel);
                            }
                            // 貼付けの場合、または、クリアの場合は確認ウィンドウは2回出さない様にする
                            if (this.IsPasteOrClear)
                            {
                                // During a paste or clear, only the first row that reaches here
                                // shows the dialog. The answer is kept in isExecConfirm, and
                                // showConfirmWindow is set to false.
                                if (this.showConfirmWindow)
                                {
                                    // ShowDialog returns a nullable bool, so only an explicit true
                                    // counts as a yes. Closing the window any other way is treated
                                    // as a no.
                                    if (confirmWindow.ShowDialog() == true)
                                    {
                                        this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                        this.isExecConfirm = true;
                                    }
                                    else
                                    {
                                        this.isExecConfirm = false;
                                    }
                                }
                                else if (this.isExecConfirm)
                                {
                                    // Rows after the first one in the same paste or clear reuse
                                    // the earlier answer and do not ask again.
                                    this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                }
                                // The flag stays false for the rest of the operation, whichever
                                // branch above was taken.
                                this.showConfirmWindow = false;
                            }
                            else
                            {
                                // Linked rows are the TEI rows that share this row's breakdown
                                // number. If UCHIWAKE_NO is null, the provisional number is
                                // matched instead.
                                IEnumerable<UdtIOUchiwakeDetail> linkedUchiwakeList = null;
                                if (udtDetail.UCHIWAKE_NO != null)
                                {
                                    // Where is lazy. Each Count and ElementAt below walks the
                                    // detail list again, and each sees the list as it is at that
                                    // moment.
                                    linkedUchiwakeList = UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.TEI);
                                }
                                else
                                {
                                    linkedUchiwakeList = UchiwakeCalc.UchiwakeDetailList.Where(A => A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.TEI);
                                }

                                // Only the first linked row is compared. For example, if the first
                                // linked TEI row has an empty unit, the unit is copied without
                                // asking.
                                bool isLinkedEmpty = false;
                                if (linkedUchiwakeList.Count() > 0 && string.IsNullOrEmpty(linkedUchiwakeList.ElementAt(0).TANI_NM))
                                {
                                    isLinkedEmpty = true;
                                }

                                // If there are no linked rows, or the first one already has the
                                // same unit, no branch runs. Nothing is copied, and isExecConfirm
                                // keeps its previous value.
                                if (isLinkedEmpty)
                                {
                                    this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                    this.isExecConfirm = true;
                                }
                                else if (linkedUchiwakeList.Count() > 0 && linkedUchiwakeList.ElementAt(0).TANI_NM != udtDetail.TANI_NM)
                                {
                                    // The user is asked only when the first linked row has a unit
                                    // that differs from the new one. The answer also sets
                                    // isExecConfirm.
                                    if (confirmWindow.ShowDialog() == true)
                                    {
                                        this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                        this.isExecConfirm = true;
                                    }
                                    else
                                    {
                                        this.isExecConfirm = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                            this.isExecConfirm = true;
                        }
                    }
                    break;

                case "UCHIWAKE_BIKO":
                    // Remarks are linked only in remarks-link mode with the E-COMPASS option,
                    // system type 0 and a HIKYO row. In any other case this case only breaks.
                    if (App.Current.SystemType == 0 && Panel.Win.MitViewModel.IsBikoRendo && App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS &&
                    udtDetail.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.HIKYO)
                    {
                        // Apart from its final else, this path has the same dialog handling as the
                        // unit case, but it compares UCHIWAKE_BIKO instead of TANI_NM.
                        if (Properties.Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO)
                        {
                            var confirmWindow = new E010_290_BaseSagyoRendoConfirm();
                            if (this.kensakuGamenFlg == true)
                            {
                                confirmWindow.Owner = this.callWindow;
                                confirmWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            }
                            else
                            {
                                confirmWindow.Owner = Panel.Win;
                                confirmWindow.setWindow(Panel.Win.ActivePanel);
                            }
                            // 貼付けの場合、または、クリアの場合は確認ウィンドウは2回出さない様にする
                            if (this.IsPasteOrClear)
                            {
                                // The paste or clear rule is the same as for the unit: the first
                                // row asks, and later rows reuse the stored answer.
                                if (this.showConfirmWindow)
                                {
                                    if (confirmWindow.ShowDialog() == true)
                                    {
                                        this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                        this.isExecConfirm = true;
                                    }
                                    else
                                    {
                                        this.isExecConfirm = false;
                                    }
                                }
                                else if (this.isExecConfirm)
                                {
                                    this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                }
                                this.showConfirmWindow = false;
                            }
                            else
                            {
                                // The empty list is always replaced by one of the two queries
                                // below. It only gives the variable a starting value.
                                IEnumerable<UdtIOUchiwakeDetail> linkedUchiwakeList = new List<UdtIOUchiwakeDetail>();
                                if (udtDetail.UCHIWAKE_NO != null)
                                {
                                    linkedUchiwakeList = UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && A.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.TEI);
                                }
                                else
                                {
                                    linkedUchiwakeList = UchiwakeCalc.UchiwakeDetailList.Where(A => A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.TEI);
                                }

                                bool isLinkedEmpty = false;
                                // If the first linked TEI row has no remarks, the remarks are
                                // copied without showing the dialog.
                                if (linkedUchiwakeList.Count() > 0 && string.IsNullOrEmpty(linkedUchiwakeList.ElementAt(0).UCHIWAKE_BIKO))
                                {
                                    isLinkedEmpty = true;
                                }

                                if (isLinkedEmpty)
                                {
                                    this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                    this.isExecConfirm = true;
                                }
                                else if (linkedUchiwakeList.Count() > 0 && linkedUchiwakeList.ElementAt(0).UCHIWAKE_BIKO != udtDetail.UCHIWAKE_BIKO)
                                {
                                    // The dialog appears only when the first linked row has
                                    // remarks that differ from the new ones.
                                    if (confirmWindow.ShowDialog() == true)
                                    {
                                        this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                                        this.isExecConfirm = true;
                                    }
                                    else
                                    {
                                        this.isExecConfirm = false;
                                    }
                                }
                                else
                                {
                                    // Unlike the unit case, matching remarks or no linked rows
                                    // still count as confirmed. That affects later rows of a paste
                                    // or clear.
                                    this.isExecConfirm = true;
                                }
                            }
                        }
                        else
                        {
                            this.rendoUchiwakeTaniBikoValTo(udtDetail, name); // 単位_備考移送
                            this.isExecConfirm = true;
                        }
                    }
                    break;

                case "UCHIWAKE_NM":
                    // As with the part number, linked rows receive the name only when RendoAll
                    // returns false.
                    if (!RendoAll(udtDetail, name))
                        rendoUchiwakeValTo(udtInf, udtDetail, name); // 移送

                    // Only MEISAI rows raise the name-change event. Other rows just have the value
                    // copied.
                    if (udtDetail.MOTO_TEI_KBN == (int)ClientConstant.ESTIMATE_DETAIL_KBN.MEISAI)
                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_NM);
                    break;
                case "UCHIWAKE_SU":
                    // Panel can be null, for example when no panel is attached. In that case the
                    // colour step is skipped and the calculation still runs.
                    if (Panel != null)
                        Panel.SetNumberCellForeColor(udtDetail, name, udtDetail.UCHIWAKE_SU);

                    // An ignored quantity change skips the amount calculation. Because the case
                    // ends with break, the pattern-item event and IsValueChanged still follow.
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    // 内訳金額計算
                    calcUchwakeKingaku(udtDetail); // 内訳計算

                    // 属性区分が内訳(単)、内訳(構)の場合
                    if (isZokuseiUchiwake(udtDetail))
                    {
                        // 消費税対象フラグが True 又は、内訳移送フラグが False の場合、移送処理を行わない
                        if (udtInf.SHOHIZEI_FLG == true || this.RendoAll(udtDetail, name))
                        {
                            break;
                        }
                        // 特例でE-COMPASSの場合、計算数量ＲＴと数量小数点桁数を連動
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS)
                        {
                            // 明細区分「抵」明細の下にある数量内訳区分が標準、代入、計算式の内訳インフォメーションを取得
                            var targetDetailList = this.getUchiwakeDetailList(udtDetail);
                            // Picks the rows whose quantity link source matches this row's detail
                            // kind and whose quantity breakdown kind is standard, substitute or
                            // formula. ToArray fixes the set before the loop changes any values.
                            var resultList = targetDetailList.Where(item =>
                                item.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                && (item.UCHIWAKE_SU_UCHI_KBN == (int)ClientConstant.ESTIMATE_SU_UCHI_KBN.HYOJUN ||
                                    item.UCHIWAKE_SU_UCHI_KBN == (int)ClientConstant.ESTIMATE_SU_UCHI_KBN.DAINYU ||
                                    item.UCHIWAKE_SU_UCHI_KBN == (int)ClientConstant.ESTIMATE_SU_UCHI_KBN.KEISANSHIKI)).ToArray();
                            // Each selected row gets a rate of 1 and 0 decimal places before the
                            // quantity is copied to it. For example, a substitute row with a rate
                            // of 2.5 ends up with a rate of 1.
                            foreach (var result in resultList)
                            {
                                // 計算数量ＲＴに1をセット
                                result.UCHIWAKE_SU_RT = 1;

                                // 数量端数整数を０をセット
                                result.UCHIWAKE_SU_SHOSU_KETA = 0;
                            }
                        }

                        // 関連付け
                        this.rendoUchiwakeValTo(udtInf, udtDetail, name); // 移送
                    }
                    break;

                // 数量内訳数量区分
                case "UCHIWAKE_SU_UCHI_KBN":
                    // 名称を選択された内容から逆取得し、表示する。
                    udtDetail.UCHIWAKE_SU_UCHI_KBN_NM =
                        this.GetHanyoName((int)ClientConstant.ESTIMATE_VISION.UCHIWAKE_SU_UCHI_KBN, udtDetail.UCHIWAKE_SU_UCHI_KBN);
                    // 選択内容が代入の場合、移送
                    if (udtDetail.UCHIWAKE_SU_UCHI_KBN == (int)ClientConstant.ESTIMATE_SU_UCHI_KBN.DAINYU)
                    {
                        // A substitute kind pulls the quantity from the row named by its quantity
                        // link source.
                        this.rendoUchiwakeValFrom(udtInf, udtDetail, "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN");
                    }
                    // 計算数量ＲＴをクリアする
                    else
                    {
                        // Any kind other than substitute clears the quantity rate.
                        udtDetail.UCHIWAKE_SU_RT = null;
                    }
                    // 選択内容が計算式以外の場合、計算式をクリア
                    if (udtDetail.UCHIWAKE_SU_UCHI_KBN != (int)ClientConstant.ESTIMATE_SU_UCHI_KBN.KEISANSHIKI)
                    {
                        // The formula is kept only for the formula kind, so switching to standard
                        // clears both the rate and the formula.
                        udtDetail.UCHIWAKE_SU_KEISANSHIKI = null;
                    }
                    // イベント生成
                    createOnChangeValueEvent(udtDetail,
                        CommonUtility.GetPropertyName<int?>(() => udtDetail.UCHIWAKE_SU_UCHI_KBN),
                        E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_SU_UCHI_KBN);
                    // Breaks, so the pattern-item event and IsValueChanged also run for this
                    // property.
                    break;

                // 数量内訳計算数量ＲＴ
                case "UCHIWAKE_SU_RT":
                // 単金内訳数量区分
                case "UCHIWAKE_TN_RT":
                    // Both rate properties share one routine, and the property name tells it which
                    // rate changed.
                    chgUchiwakeKakeRt(udtDetail, name); // 掛率内訳数量掛率変更
                    break;

                case "UCHIWAKE_TN":
                    // As in the quantity case, the cell is recoloured only when a panel exists.
                    if (Panel != null)
                        Panel.SetNumberCellForeColor(udtDetail, name, udtDetail.UCHIWAKE_TN);
                    // 属性区分が内訳合計、内訳単位の場合
                    if (udtInf.UCHIWAKE_ZOKUSEI_KBN == (int)ClientConstant.ESTIMATE_ZOKUSEI_CD.UCHIWAKE_TOTAL ||
                        udtInf.UCHIWAKE_ZOKUSEI_KBN == (int)ClientConstant.ESTIMATE_ZOKUSEI_CD.UCHIWAKE_UNIT)
                    {
                        // On total or unit attribute rows, both ignore entries are consumed and
                        // the method returns. No calculation, no copying, no pattern-item event
                        // and no IsValueChanged happen.
                        removeIgnoreList(name, udtDetail);
                        ignoreObjectList.Remove(udtDetail);
                        return;
                    }

                    // An ignored price change breaks before ignoreObjectList is checked, so a row
                    // listed there stays listed.
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    // Being listed in ignoreObjectList skips the amount calculation once, but the
                    // copy steps below still run.
                    if (ignoreObjectList.Contains(udtDetail))
                    {
                        ignoreObjectList.Remove(udtDetail);
                    }
                    else
                    {
                        // 内訳金額計算
                        calcUchwakeKingaku(udtDetail); // 内訳計算
                    }

                    // 属性区分が内訳(単)、内訳(構)の場合
                    if (isZokuseiUchiwake(udtDetail))
                    {
                        // 消費税対象フラグが True 以外で内訳又は内訳系が継続の場合、移送処理を行う
                        if (udtInf.SHOHIZEI_FLG != true && (udtDetail.UCHIWAKE_NO != null || udtDetail.KARI_UCHIWAKE_NO != null))
                        {
                            // 明細下の金種区分が（サブ_他と（明細)移送処理をしない。

                            if (this.RendoAll(udtDetail, name))
                            {
                                break;
                            }

                            // 特例でE-COMPASSの場合、計算率ＲＴと小数点桁数を連動
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.E_COMPASS)
                            {
                                // 明細区分「抵」明細の下にある金種区分が標準、代入、計算式の内訳インフォメーションを取得
                                var targetDetailList = this.getUchiwakeDetailList(udtDetail);
                                // The selection follows the quantity case, but it uses the price
                                // link source and the amount-breakdown kind.
                                var resultList = targetDetailList.Where(item =>
                                    item.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                    && (item.UCHIWAKE_KIN_UCHI_KBN == (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.HYOJUN ||
                                        item.UCHIWAKE_KIN_UCHI_KBN == (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.DAINYU ||
                                        item.UCHIWAKE_KIN_UCHI_KBN == (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.KEISANSHIKI)).ToArray();

                                // Each selected row gets a price rate of 1 and 0 decimal places
                                // before the price is copied, for the same reason as in the
                                // quantity case.
                                foreach (var result in resultList)
                                {
                                    // 計算率ＲＴに1をセット
                                    result.UCHIWAKE_TN_RT = 1;

                                    // 数量端数整数を０をセット
                                    result.UCHIWAKE_TN_SHOSU_KETA = 0;
                                }
                            }

                            // 関連付け
                            this.rendoUchiwakeValTo(udtInf, udtDetail, name); // 移送
                        }
                    }
                    break;

                case "NEBIKI_KG":

                    // An ignored discount change only consumes its entry. Because of the break,
                    // the post-switch steps still run.
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    // 属性区分が内訳(単)、内訳(構)以外以外の場合
                    if (!isZokuseiUchiwake(udtDetail))
                        break;
                    // 消費税対象フラグが True の場合、金額計算を行わない
                    if (udtInf.SHOHIZEI_FLG == true)
                        break;
                    // 値引単価計算
                    CalcTankaByNebiki(udtDetail); // 内訳顧客用値引後単価の金額加工

                    // イベント生成
                    createOnChangeValueEvent(udtDetail,
                        CommonUtility.GetPropertyName<decimal?>(() => udtDetail.NEBIKI_KG),
                        E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_NEBIKI_KINGAKU);
                    break;

                case "UCHIWAKE_KIN_UCHI_KBN":
                    // An ignored kind change consumes its entry and skips the recalculation, the
                    // kind-specific steps and the event.
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    // 行単価.金額計算
                    ReCalcTanka(udtDetail); // 内訳行単価金額加工

                    // 金種区分 
                    switch (udtDetail.UCHIWAKE_KIN_UCHI_KBN)
                    {
                        // 標準、計算式の場合
                        case (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.HYOJUN:
                        // Standard and formula both drop the price rate. The formula itself is
                        // cleared further down for every kind except formula.
                        case (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.KEISANSHIKI:
                            // 計算率をクリアする
                            udtDetail.UCHIWAKE_TN_RT = null;
                            break;

                        // サブ_標準、サブ_他の場合
                        case (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.SUB_HYOJUN:
                        // Both sub kinds only set the type classification. Their rate and any
                        // formula are left to the checks below.
                        case (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.SUB_TA:
                            // 種別区分設定
                            setUchiwakeShubetsuKbn(udtDetail);
                            break;

                        // 代入の場合
                        case (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.DAINYU:
                            // サブ_代入
                            // 移送
                            this.rendoUchiwakeValFrom(udtInf, udtDetail, "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN");
                            break;

                        // 記録の場合
                        case (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.KIROKU:
                            // 消費税対象フラグがFalseをセットする。
                            udtInf.SHOHIZEI_FLG = false;

                            // 属性区分が明細合計以外かつ金種区分が記録の場合属性区分に明細合計セット
                            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != (int)ClientConstant.ESTIMATE_ZOKUSEI_CD.MEISAI_TOTAL)
                            {
                                if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.KIROKU)
                                {
                                    udtInf.UCHIWAKE_ZOKUSEI_KBN = (int)ClientConstant.ESTIMATE_ZOKUSEI_CD.MEISAI_TOTAL;
                                }
                            }
                            // Kinds that match none of these cases still get the formula clearing
                            // and the change event below.
                            break;
                    }

                    // 選択内容が計算式以外の場合、計算式をクリア
                    if (udtDetail.UCHIWAKE_KIN_UCHI_KBN != (int)ClientConstant.ESTIMATE_KIN_UCHI_KBN.KEISANSHIKI)
                    {
                        udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    }
                    // イベント生成
                    createOnChangeValueEvent(udtDetail,
                        CommonUtility.GetPropertyName<int?>(() => udtDetail.UCHIWAKE_KIN_UCHI_KBN),
                        E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_KIN_UCHI_KBN);
                    break;

                case "TANI_CD":
                    // 単位
                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                        break;
                    }

                    // A row that is listed in ignoreObjectList keeps its unit name. Its entry is
                    // removed, and the dedicated unit copy routine runs instead.
                    if (ignoreObjectList.Contains(udtDetail))
                    {
                        ignoreObjectList.Remove(udtDetail);

                        this.rendoUchiwakeValToForTani(udtDetail);

                    }
                    else
                    {
                        // Otherwise the unit name is looked up from the code before both are
                        // copied to the linked rows.
                        udtDetail.TANI_NM = this.getTaniName(udtDetail.TANI_CD);

                        // 関連付け
                        rendoUchiwakeValTo(udtInf, udtDetail, name); // 移送
                    }
                    break;

                case "UCHIWAKE_KG":
                case "HAIJO_FLG":
                    // On total or unit attribute rows, the change raises only the pattern-item
                    // event, consumes the ignore entry and returns, so IsValueChanged stays unset.
                    // The null checks do not change the result, because a null value never equals
                    // either code.
                    if ((udtInf.UCHIWAKE_ZOKUSEI_KBN != null && udtInf.UCHIWAKE_ZOKUSEI_KBN == (int)ClientConstant.ESTIMATE_ZOKUSEI_CD.UCHIWAKE_TOTAL) ||
                        (udtInf.UCHIWAKE_ZOKUSEI_KBN != null && udtInf.UCHIWAKE_ZOKUSEI_KBN == (int)ClientConstant.ESTIMATE_ZOKUSEI_CD.UCHIWAKE_UNIT))
                    {
                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
                        removeIgnoreList(name, udtDetail);
                        return;
                    }

                    // For breakdown-attribute rows, expenses, consumption tax and stamp tax are
                    // recalculated in that order before the amount event.
                    if (isZokuseiUchiwake(udtDetail))
                    {
                        // 経費計算
                        keihiKeisanByDetail(udtDetail);
                        // 消費税
                        shohizeiKeisanByDetail(udtDetail);
                        // 立消費税
                        tateKeisanAll(udtDetail);

                        // 見積金額計算制御
                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_KINGAKU);
                        // 明細区分＝"抵" でなければ終了
                        if (udtDetail.UCHIWAKE_NO == null && udtDetail.KARI_UCHIWAKE_NO == null)
                            return;
                        // 内訳見積明細（親行）更新
                        setOyaTanka(udtDetail);
                    }
                    // The exclusion event is raised for rows of any other attribute, and for
                    // breakdown rows that have a number.
                    if (name == "HAIJO_FLG")
                    {
                        createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.HAIJO_FLG);
                    }
                    break;

                // A change to the relation-cut flag only updates the parent row's price.
                case "KANKEIGIRI_FLG":
                    // 内訳見積明細（親行）更新
                    setOyaTanka(udtDetail);
                    break;

                // A change to any of the five link-source kinds pulls the matching value from its
                // new source. The property name selects which value.
                case "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN":
                    // 移送
                    rendoUchiwakeValFrom(udtInf, udtDetail, name);
                    break;

                // A change to the description link source is handled by its own routine, not by
                // the shared pull routine.
                case "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN":
                    // 行摘要
                    rendoUchiwakeTekiyo(udtDetail);
                    break;

                // 数量内訳計算数量小数点桁数 or 数量内訳計算計算式
                case "UCHIWAKE_SU_SHOSU_KETA":
                case "UCHIWAKE_SU_KEISANSHIKI":
                // 単金内訳計算率小数点桁数 or 単金内訳計算計算式
                case "UCHIWAKE_TN_SHOSU_KETA":
                case "UCHIWAKE_TN_KEISANSHIKI":

                    if (containsIgnoreList(name, udtDetail))
                    {
                        removeIgnoreList(name, udtDetail);
                    }
                    return;

                case "JUZOKU_GYOSU":
                    // The breakdown number, or the provisional number when the real one is null,
                    // is added to TekiyoUpdateNoList once. Repeated changes do not add duplicates.
                    if (udtInf.UCHIWAKE_NO != null)
                    {
                        if (!(TekiyoUpdateNoList.Contains(udtInf.UCHIWAKE_NO)))
                        {
                            TekiyoUpdateNoList.Add(udtInf.UCHIWAKE_NO);
                        }
                    }
                    else
                    {
                        if (!(TekiyoUpdateNoList.Contains(udtInf.KARI_UCHIWAKE_NO)))
                        {
                            TekiyoUpdateNoList.Add(udtInf.KARI_UCHIWAKE_NO);
                        }
                    }
                    break;

                case "KEISAN_KEIHI_RT":
                    // Only the expense kinds for site management and miscellaneous costs start a
                    // recalculation over the whole estimate. Any other kind does nothing here.
                    if (isZokuseiUchiwake(udtDetail))
                    {
                        if (udtInf.KEISAN_KEIHI_KBN == (int)ClientConstant.ESTIMATE_CALC_KEIHI.KEIHI_KANRI)
                        {
                            this.GenbaKanriKeisanAll();
                        }
                        else if (udtInf.KEISAN_KEIHI_KBN == (int)ClientConstant.ESTIMATE_CALC_KEIHI.KEIHI_SHOKEIHI)
                        {
                            this.ShokeihiKeisanAll();
                        }
                    }
                    break;

                default:
                    // Unhandled property names return, so they never mark the estimate as changed.
                    return;
            }

            //明細計算パターン内訳計算派生の「計算パターン作成（品番、摘要、品名、数量、数量内訳、数量内訳係数、単位、単価、単価内訳、単価内訳係数、金額、縁起、更新者コード）」パターン項目
            if (KeisanTarget.Contains(name))
            {
                createOnChangeValueEvent(udtDetail, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
            }
            // Only cases that ended with break reach this line. Every return path above leaves
            // IsValueChanged unchanged.
            IsValueChanged = true;
        }
    }
}
