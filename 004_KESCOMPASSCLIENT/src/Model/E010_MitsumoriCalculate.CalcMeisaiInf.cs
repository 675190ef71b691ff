/*
 * Handles property changes on the rows of an estimate calculation: summary rows, expense rows,
 * labour rows, base line rows and note rows. Each handler receives the changed row and the
 * property name. It raises shared dirty flags and returns early for row-number and update-code
 * properties. Otherwise it marks the row through setUpdateCd and then, keyed on the name, derives
 * linked values, recalculates and raises change events. Padded code assignments are first
 * registered in an ignore list, so the change notification the assignment causes returns at once
 * instead of redoing the lookup. IsValueChanged is set last, so any early return leaves it
 * untouched.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;

using BRATEFEN.Utility;

using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;



using SYMETEC_COMMON_LIB.Utility;




using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region プロパティ変更時に呼ばれるメソッド

        /// <summary>
        /// 摘要入力行のプロパティ変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="udtTekiyo">摘要入力行情報</param>
        /// <param name="name">発生元の摘要入力行のプロパティ名</param>
        private void calcUchiwakeTekiyo(UdtIOUchiwakeTekiyo udtTekiyo, string name)
        {
            // 摘要連動キャンセルフラグがtrueなら以下の処理はスキップする
            if (TekiyoRendoCancelFlg)
            {
                // Unlike the other handlers, this returns before any flag is raised, so a
                // cancelled change leaves TekiyoUpdateFlg and IsUpdateByOneOperation as they were.
                return;
            }

            // Both flags are raised before the key-name test, so even a change to UPDATE_CD or a
            // row number still counts as an update.
            TekiyoUpdateFlg = true;
            IsUpdateByOneOperation = true;

            // 発生元が摘要入力行の更新区分、内訳№、仮内訳№であれば、以下の処理はスキップする
            if (name == "UPDATE_CD"
                || name == "UCHIWAKE_NO"
                || name == "KARI_UCHIWAKE_NO")
            {
                return;
            }

            //摘要入力行の更新区分のプロパティ名取得
            string upCdName = CommonUtility.GetPropertyName(() => udtTekiyo.UPDATE_CD);

            // 発生元が摘要入力行の更新区分外だったら、更新区分の値を設定する
            if (name != upCdName)
            {
                setUpdateCd(udtTekiyo, upCdName);
            }

            // The row's key is UCHIWAKE_NO when it has a value, otherwise KARI_UCHIWAKE_NO. For
            // example, UCHIWAKE_NO null and KARI_UCHIWAKE_NO 7 give key 7; if both are null, null
            // itself becomes the key.
            long? updateUchiwakeNo = udtTekiyo.UCHIWAKE_NO.HasValue ? udtTekiyo.UCHIWAKE_NO : udtTekiyo.KARI_UCHIWAKE_NO;

            //更新リストに存在しなければ追加
            if (!TekiyoUpdateNoList.Contains(updateUchiwakeNo))
            {
                // The Contains test keeps each key in the list once, however many properties of
                // the same row are edited.
                TekiyoUpdateNoList.Add(updateUchiwakeNo);
            }

            //内訳詳細行情報取得
            UdtIOUchiwakeDetail udtUchiwakeDetail = this.getUchiwakeDetail(udtTekiyo.UCHIWAKE_NO, udtTekiyo.KARI_UCHIWAKE_NO, udtTekiyo.MOTO_TEI_KBN);

            // 連鎖処理を行う
            if (!RendoAll(udtUchiwakeDetail, name))
            {
                // rendoAllTekiyoObj runs only when RendoAll returns false, so it is the fallback
                // chaining step.
                rendoAllTekiyoObj(udtUchiwakeDetail, udtTekiyo);
            }
            IsValueChanged = true;
        }
        /// <summary>
        /// 内訳経費入力行のプロパティ変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="udtKeihi">内訳経費行情報</param>
        /// <param name="name">発生元の内訳経費入力行のプロパティ名</param>
        private void calcUchiwakeKeihi(UdtIOUchiwakeKeihiInf udtKeihi, string name)
        {
            // Unlike calcUchiwakeTekiyo, there is no cancel-flag check, and DataUpdateFlg is
            // raised rather than TekiyoUpdateFlg; nothing is recalculated here beyond the update
            // code.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            // 発生元が内訳経費入力行の更新区分、内訳№、仮内訳№であれば、以下の処理はスキップする
            if (name == "UPDATE_CD"
                || name == "UCHIWAKE_NO"
                || name == "KARI_UCHIWAKE_NO")
            {
                return;
            }
            // 発生元が経費行の更新区分でないなら更新区分を「修正」にする
            string propertyUpdateCd = CommonUtility.GetPropertyName(() => udtKeihi.UPDATE_CD);

            if (name != propertyUpdateCd)
            {
                setUpdateCd(udtKeihi, propertyUpdateCd);
            }
        }
        /// <summary>
        /// 内訳労務入力行のプロパティ変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="udtRomu">内訳労務行情報</param>
        /// <param name="name">発生元の内訳労務入力行のプロパティ名</param>
        private void calcUchiwakeRomu(UdtIOUchiwakeRomuInf udtRomu, string name)
        {
            // Same steps as the expense handler, applied to a labour row.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            // 発生元が内訳労務入力行の更新区分、内訳№、仮内訳№であれば、以下の処理はスキップする
            if (name == "UPDATE_CD"
                || name == "UCHIWAKE_NO"
                || name == "KARI_UCHIWAKE_NO")
            {
                return;
            }
            // 発生元が労務行の更新区分でないなら更新区分を「修正」にする
            string propertyUpdateCd = CommonUtility.GetPropertyName(() => udtRomu.UPDATE_CD);

            if (name != propertyUpdateCd)
            {
                setUpdateCd(udtRomu, propertyUpdateCd);
            }
        }

        /// <summary>
        /// 明細基本入力行のプロパティ変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="udtKihon">明細基本入力行情報</param>
        /// <param name="name">発生元の明細基本入力行のプロパティ名</param>
        private void calcMeisaiInf(UdtIOMeisaiInf udtKihon, string name)
        {
            // Base rows are keyed by MEISAI_NO and KARI_MEISAI_NO, so those two names and
            // UPDATE_CD are the ones that return early below.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            // 発生元が明細基本入力行の更新区分、明細№、仮明細№であれば、以下の処理はスキップする
            if (name == "UPDATE_CD"
                || name == "MEISAI_NO"
                || name == "KARI_MEISAI_NO")
            {
                return;
            }

            // 発生元が明細基本行の更新区分でないなら更新区分を「修正」にする
            string propertyUpdateCd = CommonUtility.GetPropertyName(() => udtKihon.UPDATE_CD);

            if (name != propertyUpdateCd)
            {
                setUpdateCd(udtKihon, propertyUpdateCd);

                // After the update code is set, a row whose code is "D" is removed together with
                // its children, so a delete marking also flows through this handler.
                if (udtKihon.UPDATE_CD != null
                    && udtKihon.UPDATE_CD.Equals("D"))
                {
                    delWithChild(udtKihon);
                }
            }

            // The code and name properties come in pairs: a *_KBN case writes its *_NM partner
            // through GetHanyoName, and a *_NM case writes the code back through getHanyoKbn.
            switch (name)
            {
                case "MEISAI_ZOKUSEI_KBN":
                    // The order matters here: the name is set first, then the attribute change,
                    // auto calculation, vertical totals and parent unit price. Only after that are
                    // the ROW_ZOKUSEI and MEISAI_ZOKUSEI_KBN events raised.
                    udtKihon.MEISAI_ZOKUSEI_KBN_NM = this.GetHanyoName((int)HANYO_KUBUN.MEISAI_KBN, udtKihon.MEISAI_ZOKUSEI_KBN);
                    chgMeisaiKbn(udtKihon, name);
                    autoCalc(udtKihon);
                    tateKeisanByChgZokusei(udtKihon);
                    setOyaTanka(udtKihon); // ROW_ZOKUSEIに連鎖するのでここのSet処理まで行う
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_ZOKUSEI);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_ZOKUSEI_KBN);
                    break;
                case "MEISAI_ZOKUSEI_KBN_NM":
                    udtKihon.MEISAI_ZOKUSEI_KBN = this.getHanyoKbn((int)HANYO_KUBUN.MEISAI_KBN, udtKihon.MEISAI_ZOKUSEI_KBN_NM);
                    break;
                case "MEISAI_SHUBETSU_KBN":
                    udtKihon.MEISAI_SHUBETSU_KBN_NM = this.GetHanyoName((int)HANYO_KUBUN.MEISAI_SHUBETSU_KBN, udtKihon.MEISAI_SHUBETSU_KBN);
                    // Unlike an attribute change, a type change recalculates only when AutoCalc is
                    // on; the event is raised either way.
                    if (AutoCalc)
                    {
                        autoCalc(udtKihon);
                        tateKeisanByChgZokusei(udtKihon);
                    }
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_SHUBETSU_KBN);
                    break;
                case "MEISAI_SHUBETSU_KBN_NM":
                    udtKihon.MEISAI_SHUBETSU_KBN = this.getHanyoKbn((int)HANYO_KUBUN.MEISAI_SHUBETSU_KBN, udtKihon.MEISAI_SHUBETSU_KBN_NM);
                    break;
                case "KEI_KBN":
                    udtKihon.KEI_KBN_NM = this.GetHanyoName((int)HANYO_KUBUN.MEISAI_KEI_KBN, udtKihon.KEI_KBN);
                    // A total-kind change runs only the vertical recalculation, with no autoCalc,
                    // before its two events.
                    tateKeisanByChgZokusei(udtKihon);
                    // 連鎖で動くものたち
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_ZOKUSEI);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEI_KBN);
                    break;
                case "KEI_KBN_NM":
                    udtKihon.KEI_KBN = this.getHanyoKbn((int)HANYO_KUBUN.MEISAI_KEI_KBN, udtKihon.KEI_KBN_NM);
                    break;
                case "KAMOKU_CD":
                    // If this property of this row is in the ignore list, the entry is removed and
                    // the method returns. That skips the KeisanTarget event and IsValueChanged as
                    // well, and it is how the change caused by the padding assignment below is
                    // absorbed once.
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // Codes shorter than 4 characters are padded: with trailing spaces under the
                    // MiniKoumuten option, with leading zeros otherwise. A null code, or one of 4
                    // or more characters, is left as it is and no ignore entry is added.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MiniKoumuten)
                    {
                        // OP12の場合はコードが4桁に満たない時に文字列（スペース）で4桁にする必要がある

                        if (udtKihon.KAMOKU_CD != null
                            && udtKihon.KAMOKU_CD.Length < 4)
                        {
                            // ignoreListに代入スキップ対象文字列追加
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.KAMOKU_CD), udtKihon);

                            // For example, "12" becomes "12  ".
                            udtKihon.KAMOKU_CD = udtKihon.KAMOKU_CD.PadRight(4, ' ');
                        }
                    }
                    else
                    {
                        // OP12以外は4桁に満たない時に0埋めで4桁になる
                        if (udtKihon.KAMOKU_CD != null
                            && udtKihon.KAMOKU_CD.Length < 4)
                        {
                            // ignoreListに代入スキップ対象文字列追加
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.KAMOKU_CD), udtKihon);

                            // For example, "7" becomes "0007".
                            udtKihon.KAMOKU_CD = udtKihon.KAMOKU_CD.PadLeft(4, '0');
                        }
                    }
                    // The name lookup runs in this same call using the padded code.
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
                    // Same padding rules as KAMOKU_CD: "12" becomes "12  " under MiniKoumuten,
                    // "0012" otherwise.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MiniKoumuten)
                    {
                        // OP12の場合はコードが4桁に満たない時に文字列（スペース）で4桁にする必要がある

                        if (udtKihon.SAIMOKU_CD != null
                            && udtKihon.SAIMOKU_CD.Length < 4)
                        {
                            // ignoreListに代入スキップ対象文字列追加
                            AddIgnoreList(CommonUtility.GetPropertyName(() => udtKihon.SAIMOKU_CD), udtKihon);

                            udtKihon.SAIMOKU_CD = udtKihon.SAIMOKU_CD.PadRight(4, ' ');
                        }
                    }
                    else
                    {
                        // OP12以外は4桁に満たない時に0埋めで4桁になる
                        if (udtKihon.SAIMOKU_CD != null
                            && udtKihon.SAIMOKU_CD.Length < 4)
                        {
                            // ignoreListに代入スキップ対象文字列追加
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
                case "TEI_KAKERITSU_CD":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // The rate name is derived from the code; there is no padding step for this
                    // code.
                    SetTeikakeNameFromCode(udtKihon);
                    break;
                case "TEI_KAKERITSU_NM":
                    if (containsIgnoreList(name, udtKihon))
                    {
                        removeIgnoreList(name, udtKihon);
                        return;
                    }
                    // Apart from consuming an ignore entry, a change to the rate name does nothing
                    // in the switch.
                    break;
                case "SEKEI_SU":
                    if(Panel != null){
                        // The number cell colour is set from SEKEI_SU before the line quantity is
                        // derived from it.
                        Panel.SetNumberCellForeColor(udtKihon, name, udtKihon.SEKEI_SU);
                    }
                    setMeisaiSuFromSekeiSu(udtKihon);
                    break;
                case "SEKEI_SU_KEISANSHIKI":
                    createOnChangeValueEvent(udtKihon, CommonUtility.GetPropertyName(() => udtKihon.SEKEI_SU_KEISANSHIKI), E010_ChangeValueEventArgs.VALUE_TYPE.SEKEI_SU_KEISANSHIKI);
                    break;
                case "TEIKA_KG":
                    // The list-price change step is skipped under the NanasetoShoken option. Under
                    // the DALRIVO system type, the row's background style is also refreshed, with
                    // the row index taken from getBindRowIdxByDetail.
                    if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.NanasetoShoken)
                    {
                        chgMeisaiTeika(udtKihon);
                    }
                    if (((App)Application.Current).SystemType == ClientConstant.SystemType.DALRIVO)
                    {
                        Panel.SetSpreadStyleMeisai(Panel.getBindRowIdxByDetail(udtKihon), (int)ClientConstant.StyleType.BgColor);
                    }
                    break;
                case "DISP_NO":
                    // A display-number change reruns the vertical calculation only when
                    // TateKeisanFlg is set, and only for SAGYO or GAICYU rows.
                    if (TateKeisanFlg)
                    {
                        switch (udtKihon.MEISAI_ZOKUSEI_KBN)
                        {
                            case (int)ClientConstant.MEISAI_KBN_CD.SAGYO:
                            case (int)ClientConstant.MEISAI_KBN_CD.GAICYU:
                                tateKeisanByChgZokusei(udtKihon);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case "KAIPAGE_FLG":
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.ROW_STATE);
                    createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KAI_PAGE);
                    break;
                case "KEISOKU_TANI_NM":
                    setTaniCodeFromName(udtKihon, name);
                    break;
                case "MEISAI_SU_MARUME_SHOSU_KETA_KBN":
                case "MEISAI_SU_MARUME_KBN":
                    // Both rounding settings take this path. Each detail row of the base row
                    // recomputes its MEISAI_SU_RT, and then the quantity is derived again from
                    // SEKEI_SU.
                    IEnumerable<UdtIOMeisaiDetail> detailList = getMeisaiDetailList(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO);
                    foreach (UdtIOMeisaiDetail udtDetail in detailList)
                    {
                        chgMeisaiKakeRt(udtDetail, "MEISAI_SU_RT");
                    }
                    setMeisaiSuFromSekeiSu(udtKihon); //数量から丸め区分を変えたらflgのクリアをして計算の為
                    break;
                case "HASU_CHOSEI_CD":
                    // While SuspendTankaSet is set, a fraction-adjustment change recalculates
                    // nothing.
                    if (!SuspendTankaSet)
                    {
                        IEnumerable<UdtIOMeisaiDetail> meisaiDetailList = getMeisaiDetailList(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO);
                        foreach (var udtDetail in meisaiDetailList)
                        {
                            this.ReCalcTanka(udtDetail);
                            chgMeisaiKbn(udtDetail, name);
                        }
                    }
                    break;
                case "KIN_HASU_CHOSEI_CD":
                    // GENKIN and KEI rows are skipped. A row whose attribute is null fails both
                    // equality tests, so its amounts are still recalculated.
                    if (!(udtKihon.MEISAI_ZOKUSEI_KBN == (int)MEISAI_KBN_CD.GENKIN
                        && udtKihon.MEISAI_ZOKUSEI_KBN.HasValue))
                    {
                        if (!(udtKihon.MEISAI_ZOKUSEI_KBN == (int)MEISAI_KBN_CD.KEI
                            && udtKihon.MEISAI_ZOKUSEI_KBN.HasValue))
                        {

                            IEnumerable<UdtIOMeisaiDetail> meisaiDetailList = getMeisaiDetailList(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO);
                            foreach (var udtDetail in meisaiDetailList)
                            {
                                this.calcMeisaiKingaku(udtDetail);

                                // Under NanasetoShoken, the tax amount is recalculated after each
                                // line amount.
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.NanasetoShoken)
                                {
                                    calcZeGaku(udtDetail);
                                }
                            }
                        }
                    }
                    break;
                case "TEIKA_KEISANSHIKI":
                    // The event is raised under the TEIKA_KG property name, not under the formula
                    // property that changed.
                    createOnChangeValueEvent(udtKihon, CommonUtility.GetPropertyName(() => udtKihon.TEIKA_KG), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_TEIKA_KG);
                    break;
                case "KIJUNTANKA_KEISANSHIKI":
                    // The detail row is fetched with 0 as the third argument, and the event is
                    // raised under that row's SATEI_TN property name.
                    var udtDetailByKeisanshiki = getMeisaiDetail(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO, 0);
                    createOnChangeValueEvent(udtKihon, CommonUtility.GetPropertyName(() => udtDetailByKeisanshiki.SATEI_TN), E010_ChangeValueEventArgs.VALUE_TYPE.MEISAI_KIJUN_TANKA);
                    break;
                case "KYOURYOKU_GYOUSHA_NO":
                    SetKyouryokuGyoushaNameFromCode(udtKihon);
                    break;
                case "KYOURYOKU_GYOUSHA_NM":
                    SetKyouryokuGyoushaCodeFromName(udtKihon);
                    break;
                case "YOTO_NM":
                    setYotoCodeFromName(udtKihon);
                    break;
                case "SEKO_NM":
                    SetSekoCodeFromName(udtKihon);
                    break;
                case "YAKAN_NM":
                    SetYakanCodeFromName(udtKihon);
                    break;
                case "NAIGAI_KBN":
                    SetNaigaiKbnNmFromCode(udtKihon);
                    break;
                case "NAIGAI_KBN_NM":
                    SetNaigaiKbnFromName(udtKihon);
                    break;
                default:
                    break;
            }
            // 明細のフォームから変更され連鎖チェックで使われる可能性のある項目、しかもそれが座標位置エラーチェックに含まれない場合の処理
            if (KeisanTarget.Contains(name))
            {
                createOnChangeValueEvent(udtKihon, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
            }
            IsValueChanged = true;
        }

        /// <summary>
        /// 明細FJTリンク備考①②行のプロパティ変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="udtDALRIVOBiko">明細FJTリンク備考①②行情報</param>
        /// <param name="name">発生元の明細FJTリンク備考①②行のプロパティ名</param>
        private void calcMeisaiDALRIVOBiko(UdtIOMeisaiDALRIVOBiko udtDALRIVOBiko, string name)
        {
            // Note rows raise the same flags as base rows and skip the same three key names.
            DataUpdateFlg = true;
            IsUpdateByOneOperation = true;
            // 発生元が明細FJTリンク備考①②行の更新区分、明細№、仮明細№であれば、以下の処理はスキップする
            if (name == "UPDATE_CD"
                || name == "MEISAI_NO"
                || name == "KARI_MEISAI_NO")
            {
                return;
            }

            // 対応する明細基本行を取得する
            UdtIOMeisaiInf meisaiKihon = MeisaiCalc.MeisaiList.Where(A => A.MEISAI_NO == udtDALRIVOBiko.MEISAI_NO && A.KARI_MEISAI_NO == udtDALRIVOBiko.KARI_MEISAI_NO).FirstOrDefault<UdtIOMeisaiInf>();
           
            // 他項目等に連鎖する為のもともとの明細行を取得する
            UdtIOMeisaiDetail udtMeisaiDetail = null;
            DALRIVO_common dalrivoCommon = new DALRIVO_common();
            // Which detail row the note row drives depends on the estimate code: the row with
            // MOTO_TEI_KBN 1 when IsTeiBuken_DALRIVO holds for it, and the row with MOTO_TEI_KBN 0
            // otherwise.
            if (dalrivoCommon.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
            {
                udtMeisaiDetail = MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDALRIVOBiko.MEISAI_NO && A.KARI_MEISAI_NO == udtDALRIVOBiko.KARI_MEISAI_NO && A.MOTO_TEI_KBN == 1).FirstOrDefault<UdtIOMeisaiDetail>();
            }
            else
            {
                udtMeisaiDetail = MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDALRIVOBiko.MEISAI_NO && A.KARI_MEISAI_NO == udtDALRIVOBiko.KARI_MEISAI_NO && A.MOTO_TEI_KBN == 0).FirstOrDefault<UdtIOMeisaiDetail>();
            }

            // A base row with no update code is given "U" before setUpdateCd runs.
            if (meisaiKihon.UPDATE_CD == null)
            {
                meisaiKihon.UPDATE_CD = "U";
            }
            // 明細基本行の更新区分を「修正」にする
            string propertyUpdateCd = CommonUtility.GetPropertyName(() => meisaiKihon.UPDATE_CD);

            // There is no name check here, since the changed property belongs to the note row, so
            // the base row is always marked.
            setUpdateCd(meisaiKihon, propertyUpdateCd);

            switch (name)
            {
                case "GYOSHA_TN_DALRIVO":
                    DALRIVOBikoCalcFlg = true;
                    // Two steps run in a chain: KEIHIKOMI_TN_DALRIVO comes from GYOSHA_TN_DALRIVO
                    // and KIHI_RITSU, then MEISAI_TN comes from KEIHIKOMI_TN_DALRIVO and
                    // SATEI_RITSU, both through decMultiplication with "002". If it returns the
                    // product, 1000 × 1.2 gives 1200, and 1200 × 0.9 gives 1080.
                    udtDALRIVOBiko.KEIHIKOMI_TN_DALRIVO = decMultiplication(udtDALRIVOBiko.GYOSHA_TN_DALRIVO,
                                                                    udtDALRIVOBiko.KIHI_RITSU,
                                                                    "002");
                    decimal? value = decMultiplication(udtDALRIVOBiko.KEIHIKOMI_TN_DALRIVO,
                                                       udtDALRIVOBiko.SATEI_RITSU,
                                                       "002");
                    // DALRIVOBikoCalcFlg stays set only when the line price will really change; if the
                    // new value equals the current price, assigning it will not raise a change, so
                    // the flag is cleared here and is not left set afterwards.
                    if (udtMeisaiDetail.MEISAI_TN == value)
                    {
                        DALRIVOBikoCalcFlg = false;
                    }
                    udtMeisaiDetail.MEISAI_TN = value;
                    break;
                case "KIHI_RITSU":
                    // A cost-rate change reruns the same two-step chain as a vendor unit price
                    // change.
                    DALRIVOBikoCalcFlg = true;
                    udtDALRIVOBiko.KEIHIKOMI_TN_DALRIVO = decMultiplication(udtDALRIVOBiko.GYOSHA_TN_DALRIVO,
                                                                    udtDALRIVOBiko.KIHI_RITSU,
                                                                    "002");
                    decimal? value1 = decMultiplication(udtDALRIVOBiko.KEIHIKOMI_TN_DALRIVO,
                                                        udtDALRIVOBiko.SATEI_RITSU,
                                                        "002");
                    if (udtMeisaiDetail.MEISAI_TN == value1)
                    {
                        DALRIVOBikoCalcFlg = false;
                    }
                    udtMeisaiDetail.MEISAI_TN = value1;
                    break;
                case "SATEI_RITSU":
                    DALRIVOBikoCalcFlg = true;
                    // A change to the assessment rate reruns only the second step, reusing the
                    // stored KEIHIKOMI_TN_DALRIVO.
                    decimal? value2 = decMultiplication(udtDALRIVOBiko.KEIHIKOMI_TN_DALRIVO,
                                                       udtDALRIVOBiko.SATEI_RITSU,
                                                        "002");
                    if (udtMeisaiDetail.MEISAI_TN == value2)
                    {
                        DALRIVOBikoCalcFlg = false;
                    }
                    udtMeisaiDetail.MEISAI_TN = value2;
                    break;
                case "KEIHIKOMI_TN_DALRIVO":
                    // A direct change to KEIHIKOMI_TN_DALRIVO only raises the flag; MEISAI_TN is
                    // not recomputed here.
                    DALRIVOBikoCalcFlg = true;
                    break;
                default:
                    break;
            }
            // SEKISAN_BIKO returns after the base row has been marked, skipping the
            // MEISAI_KIN_UCHI_KBN reset, the KeisanTarget event and IsValueChanged.
            if (name == "SEKISAN_BIKO")
            {
                return;
            }
            // 均しを変更したかどうか
            if (udtMeisaiDetail.MEISAI_KIN_UCHI_KBN == 5)
            {
                // SuspendChangeValueEvent is cleared before MEISAI_KIN_UCHI_KBN is reset from 5 to
                // 0, so the reset runs with that flag off.
                SuspendChangeValueEvent = false;
                udtMeisaiDetail.MEISAI_KIN_UCHI_KBN = 0;
            }
            // 明細のフォームから変更され連鎖チェックで使われる可能性のある項目、しかもそれが座標位置エラーチェックに含まれない場合の処理
            if (KeisanTarget.Contains(name))
            {
                // Unlike the base-row handler, the event carries the note row as its source.
                createOnChangeValueEvent(udtDALRIVOBiko, name, E010_ChangeValueEventArgs.VALUE_TYPE.KEISAN_PATTERN_ITEM);
            }
            IsValueChanged = true;
        }
        #endregion

    }
}
