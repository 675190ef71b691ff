/*
 * Reacts to a change of one property of a breakdown (内訳) row, where the property is given by name.
 * It first marks the data as updated and, for most properties, sets the row's update code. It then
 * picks the work by property name: it keeps code and display-name pairs in step through lookups by
 * group number, pads code fields to a fixed width, recalculates the row's detail lines or totals,
 * and raises change events for the screen. An ignore list, keyed by property name and row, makes
 * the next notification for a value this method assigned itself return without doing the work
 * again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 内訳行に対する計算処理クラス
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳属性コードを変更した時のイベント
        /// </summary>
        /// <param name="udtKihon">内訳属性コード</param>
        /// <param name="name">項目名</param>
        private void calcUchiwakeInf(UdtIOUchiwakeInf udtKihon, string name)
        {
            // Both flags are set before the early return below, so a change to the key or
            // update-code properties still counts as an update.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;

            // ************** すぐに戻さないといけないもの **************
            if (name == "UPDATE_CD" || name == "UCHIWAKE_NO" || name == "KARI_UCHIWAKE_NO")
            {
                // These key and update-code properties skip the update-code step, the switch, the
                // calculation-item event and the IsValueChanged flag at the end.
                return;
            }

            // GetPropertyName turns the lambda into the property's name, so the name is checked by
            // the compiler and not typed as a string.
            string InchargeName = CommonUtility.GetPropertyName(() => udtKihon.UPDATE_CD);
            if (name != InchargeName)
            {
                // Any other property change sets the row's update code through setUpdateCd, before
                // the per-property work below.
                setUpdateCd(udtKihon, InchargeName);
            }

            // ************** 切り分けたメソッドの呼び出し **************
            switch (name)
            {
                case "UCHIWAKE_ZOKUSEI_KBN":
                    // A row with a calculated-cost class of 0 only refreshes its attribute name
                    // from group 55. A null class does not equal 0, so it goes to the else branch,
                    // where neither case below matches and each detail's current rate is only
                    // passed on unchanged.
                    if (udtKihon.KEISAN_KEIHI_KBN == 0)
                    {
                        udtKihon.UCHIWAKE_ZOKUSEI_KBN_NM = GetHanyoName(55, udtKihon.UCHIWAKE_ZOKUSEI_KBN);
                    }
                    else
                    {
                        // The rates start as null. Under VER_8 they start from the panel's rates
                        // instead, which stay in use whenever no master entry matches KEI_CD.
                        decimal? genbaKanriRt = null;
                        decimal? shokeihiRt = null;
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.VER_8)
                        {
                            // 見積もり作成画面で抜いてあるデータを入れておく
                            genbaKanriRt = Panel.GENBAKANRIHI_RT_OPCD_8;
                            shokeihiRt = Panel.SHOKEIHI_RT_OPCD_8;
                        }
                        // Each detail line of this row is given the same rate. A rate found by the
                        // lookup also stays in the variable for the details that follow.
                        foreach (var udtDetail in getUchiwakeDetailList(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO))
                        {
                            switch (udtKihon.KEISAN_KEIHI_KBN)
                            {
                                case 101:
                                    // Takes the first generic-name entry in the site-management
                                    // rate group whose class, written as a string, equals the
                                    // row's KEI_CD.
                                    var ret1 = MitsumoriInitData.HanyoNameList.Where(x => x.CATEGORY_NO == ClientConstant.HANYO_GROUP_CODE.KEI_KEIHI_GENBAKANRI_RT && Convert.ToString(x.HANYO_MEISHO_KBN) == udtKihon.KEI_CD).FirstOrDefault();
                                    if (ret1 != null)
                                    {
                                        // The master entry holds a percentage, so "12.5" becomes
                                        // 0.125. decimal.Parse throws a FormatException on text
                                        // that is not a number.
                                        genbaKanriRt = decimal.Parse(ret1.HANYO_NM) / 100;
                                    }
                                    udtDetail.KEISAN_KEIHI_RT = genbaKanriRt;
                                    break;
                                case 102:
                                    var ret2 = MitsumoriInitData.HanyoNameList.Where(x => x.CATEGORY_NO == ClientConstant.HANYO_GROUP_CODE.KEI_KEIHI_SHOKEIHI_RT && Convert.ToString(x.HANYO_MEISHO_KBN) == udtKihon.KEI_CD).FirstOrDefault();
                                    if (ret2 != null)
                                    {
                                        shokeihiRt = decimal.Parse(ret2.HANYO_NM) / 100;
                                    }
                                    udtDetail.KEISAN_KEIHI_RT = shokeihiRt;
                                    break;
                            }
                            // The rate set on the detail above is passed on again through
                            // SetDecimalValue under its property name, including when it is null.
                            SetDecimalValue(udtDetail, "KEISAN_KEIHI_RT", udtDetail.KEISAN_KEIHI_RT);
                        }
                    }
                    
                    // Order matters here: the class change is applied first, then the vertical
                    // totals are recalculated and the parent unit price is set. Only after that
                    // are the row-attribute event and the attribute-class event raised, so
                    // listeners see the new values.
                    chgUchiwakeKbn(udtKihon, name);
                    tateKeisanByChgZokusei(udtKihon);
                    setOyaTanka(udtKihon);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_ZOKUSEI);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_ZOKUSEI_KBN);
                    break;
                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                    // A name edited in the grid is turned back into its code in the same group 55
                    // that is used for the name lookup above.
                    udtKihon.UCHIWAKE_ZOKUSEI_KBN = getHanyoKbn(55, udtKihon.UCHIWAKE_ZOKUSEI_KBN_NM);
                    break;
                case "UCHIWAKE_SHUBETSU_KBN":
                    udtKihon.UCHIWAKE_SHUBETSU_KBN_NM = GetHanyoName(50, udtKihon.UCHIWAKE_SHUBETSU_KBN);
                    chgUchiwakeKbn(udtKihon, name);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.UCHIWAKE_SHUBETSU_KBN);
                    break;
                case "UCHIWAKE_SHUBETSU_KBN_NM":
                    udtKihon.UCHIWAKE_SHUBETSU_KBN = getHanyoKbn(50, udtKihon.UCHIWAKE_SHUBETSU_KBN_NM);
                    break;
                case "KEI_KBN":
                    // Group 1070 holds the names for KEI_KBN. Its change also reruns the vertical
                    // totals and raises both the row-attribute event and the KEI_KBN event.
                    udtKihon.KEI_KBN_NM = GetHanyoName(1070, udtKihon.KEI_KBN);
                    tateKeisanByChgZokusei(udtKihon);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_ZOKUSEI);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEI_KBN);
                    break;
                case "KEI_KBN_NM":
                    udtKihon.KEI_KBN = getHanyoKbn(1070, udtKihon.KEI_KBN_NM);
                    break;
                
                case "SHUMOKU_CD":
                    // This entry was added when this method padded the code itself. The resulting
                    // notification is used up here and returns, so the padding and name lookup do
                    // not run twice.
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // 工事くんの場合はもともとが2桁で入っているものだった
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.VER_2)
                    {
                        // Codes shorter than two characters are padded to two. Under VER_2 spaces
                        // go on the right ("5" becomes "5 "); otherwise zeros go on the left ("5"
                        // becomes "05"). A null code, or one of two or more characters, is left as
                        // it is.
                        if (udtKihon.SHUMOKU_CD != null && udtKihon.SHUMOKU_CD.Length < 2)
                        {
                            // The row and property are recorded before the assignment, so that a
                            // notification for the padded value is caught by the check above.
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.SHUMOKU_CD), udtKihon);
                            udtKihon.SHUMOKU_CD = udtKihon.SHUMOKU_CD.PadRight(2, ' ');
                        }
                    }
                    else     // 数はもともと2桁で入っているものだった
                    {
                        if (udtKihon.SHUMOKU_CD != null && udtKihon.SHUMOKU_CD.Length < 2)
                        {
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.SHUMOKU_CD), udtKihon);
                            udtKihon.SHUMOKU_CD = udtKihon.SHUMOKU_CD.PadLeft(2, '0');
                        }
                    }
                    // The name is looked up even when no padding was needed.
                    SetShumokuNameFromCode(udtKihon);
                    break;
                case "SHUMOKU_NM":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // As with the code field, a notification caused by this method's own
                    // assignment returns here without a second lookup.
                    SetShumokuCodeFromName(udtKihon);
                    break;
                case "KAMOKU_CD":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // 工事くんの場合はもともとが4桁で入っているものだった
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.VER_2)
                    {
                        // The same padding as above, to four characters: "12" becomes "12  " under
                        // VER_2 and "0012" otherwise.
                        if (udtKihon.KAMOKU_CD != null && udtKihon.KAMOKU_CD.Length < 4)
                        {
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.KAMOKU_CD), udtKihon);
                            udtKihon.KAMOKU_CD = udtKihon.KAMOKU_CD.PadRight(4, ' ');
                        }
                    }
                    else     // 数はもともと4桁で入っているものだった
                    {
                        if (udtKihon.KAMOKU_CD != null && udtKihon.KAMOKU_CD.Length < 4)
                        {
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.KAMOKU_CD), udtKihon);
                            udtKihon.KAMOKU_CD = udtKihon.KAMOKU_CD.PadLeft(4, '0');
                        }
                    }
                    SetKamokuNameFromCode(udtKihon);
                    break;
                case "KAMOKU_NM":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    SetKamokuCodeFromName(udtKihon);
                    break;
                case "SAIMOKU_CD":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // 工事くんの場合はもともとが4桁で入っているものだった
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.VER_2)
                    {
                        // Same four-character padding as KAMOKU_CD, applied to SAIMOKU_CD before
                        // its name lookup.
                        if (udtKihon.SAIMOKU_CD != null && udtKihon.SAIMOKU_CD.Length < 4)
                        {
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.SAIMOKU_CD), udtKihon);
                            udtKihon.SAIMOKU_CD = udtKihon.SAIMOKU_CD.PadRight(4, ' ');
                        }
                    }
                    else     // 数はもともと4桁で入っているものだった
                    {
                        if (udtKihon.SAIMOKU_CD != null && udtKihon.SAIMOKU_CD.Length < 4)
                        {
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.SAIMOKU_CD), udtKihon);
                            udtKihon.SAIMOKU_CD = udtKihon.SAIMOKU_CD.PadLeft(4, '0');
                        }
                    }
                    SetSaimokuNameFromCode(udtKihon);
                    break;
                case "SAIMOKU_NM":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    SetSaimokuCodeFromName(udtKihon);
                    break;
                case "DISP_NO":
                    // A change of display order only reruns the vertical totals when TateKeisanFlg
                    // is set and the row attribute is 3 or 4, the only attributes handled here.
                    if (TateKeisanFlg)
                    {
                        switch (udtKihon.UCHIWAKE_ZOKUSEI_KBN)
                        {
                            case 3:
                            case 4:
                                tateKeisanByChgZokusei(udtKihon);
                                break;
                        }
                    }
                    break;
                case "SHOHIZEI_FLG":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        // Unlike the other ignore-list branches, this one still clears amounts
                        // with true and does not return, so the calculation-item check and
                        // IsValueChanged below still run. It raises no row events.
                        clearKingaku(udtKihon, true);
                        removeIgnoreList(name, udtKihon);
                    }
                    else
                    {
                        if (udtKihon.SHOHIZEI_FLG == true)
                        {
                            // Turning the tax flag on first resets the row attribute to 0, then
                            // clears amounts with false and recalculates tax. Turning it off only
                            // clears amounts with true.
                            udtKihon.UCHIWAKE_ZOKUSEI_KBN = 0;
                        }

                        if (udtKihon.SHOHIZEI_FLG == true)
                        {
                            clearKingaku(udtKihon, false);
                            shohizeiKeisan(udtKihon, true);
                        }
                        else
                        {
                            clearKingaku(udtKihon, true);
                        }

                        // Both events are raised after the amounts have been updated, whichever
                        // way the flag went.
                        createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_STATE);
                        createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.SHOHIZEI_FLG);
                    }
                    break;
                case "KAIPAGE_FLG":
                    // The page-break flag changes no values itself and only raises the row-state
                    // and page-break events.
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_STATE);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KAI_PAGE);
                    break;
                case "PRINT_AUTOKIGO_SKIP_FLG":
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_STATE);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.BANGO_NASHI);
                    break;
                case "KIJUN_SU_TANI_NM":
                    setTaniCodeFromName(udtKihon, name);
                    break;

                case "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN":
                case "UCHIWAKE_SU_MARUME_KBN":
                    foreach (UdtIOUchiwakeDetail udtDetail in getUchiwakeDetailList(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO))
                    {
                        chgUchiwakeKakeRt(udtDetail, "UCHIWAKE_SU_RT");  // 切り捨て区分を追加したので、発生元で再計算する
                    }
                    break;
                case "UCHIWAKE_TN_HASU_CHOSEI_CD":
                    // While SuspendTankaSet is set, a change of the unit-price rounding code
                    // recalculates nothing.
                    if (SuspendTankaSet)
                    {
                        break;
                    }
                    // The site-management and overhead totals are recalculated inside the loop,
                    // once for each detail. A row with no details recalculates neither.
                    foreach (UdtIOUchiwakeDetail udtDetail in getUchiwakeDetailList(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO))
                    {
                        ReCalcTanka(udtDetail);
                        chgUchiwakeKbn(udtDetail, name);
                        GenbaKanriKeisanAll();
                        ShokeihiKeisanAll();
                    }
                    break;
                case "UCHIWAKE_KIN_HASU_CHOSEI_CD":
                    // Rows with attribute 3 or 4 keep their amounts when the amount rounding code
                    // changes. For other rows each detail's amount is recalculated through
                    // calcUchwakeKingaku.
                    if (udtKihon.UCHIWAKE_ZOKUSEI_KBN == 3)
                    {
                        break;
                    }

                    // 内訳行属性区分が(4.中計行)
                    if (udtKihon.UCHIWAKE_ZOKUSEI_KBN == 4)
                    {
                        break;
                    }

                    foreach (UdtIOUchiwakeDetail udtDetail in getUchiwakeDetailList(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO))
                    {
                        calcUchwakeKingaku(udtKihon, udtDetail);
                    }
                    break;
                case "KEISAN_KEIHI_KBN":
                    // Only a class of 0 or null refreshes the row colour. Any other value does
                    // nothing here.
                    if (udtKihon.KEISAN_KEIHI_KBN == 0
                        || udtKihon.KEISAN_KEIHI_KBN.HasValue == false)
                    {
                        Panel.RowColorRefresh(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO);
                        break;
                    }
                    break;
                case "KYOURYOKU_GYOUSHA_NO":
                    SetKyouryokuGyoushaNameFromCode(udtKihon);
                    break;
                case "KYOURYOKU_GYOUSHA_NM":
                    SetKyouryokuGyoushaCodeFromName(udtKihon);
                    break;
            }
            // Properties listed in KeisanTarget also raise the calculation-item event. Paths that
            // returned early above never reach this check.
            if (KeisanTarget.Contains(name))
            {
                createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
            }
            // Set only on paths that reach the end. The ignore-list returns and the early
            // key-property return leave it unchanged.
            IsValueChanged = true;
        }
    }
}
