/*
 * Fills in defaults for any field still null in estimate breakdown records (内訳情報 and 内訳明細) and in
 * estimate detail info (明細情報). Each "Required" method sets flags, codes and their names. Its
 * non-Required counterpart calls it first, then adds values taken from the property settings
 * (BukenInitData / BukenSetei). Names come from GetHanyoNameRecord, given the general-name list, a
 * fixed number and the code just set, so each code is defaulted before its name. When
 * GetMainViewByKanriNo finds the matching row view in the Spread, that view's parent-screen fields
 * are defaulted too. chkMeisaiJunkan walks a chain of MOTO_TEI_KBN links through a detail list,
 * using a depth limit.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 見積明細転換テーブル内，対象備考区分連動処理の再帰メソッド．
        /// </summary>
        /// <param name="maxCnt"> 本テーブルによる転換最大レベル </param>
        /// <param name="cnt"> 現在階層 </param>
        /// <param name="detailList"> 対象の明細区分Noリスト </param>
        /// <param name="kbn"> 変更後の行（明細）区分No </param>
        /// <param name="itemName"> 行（明細）区分等のメンバー名 </param>
        /// <returns> true:移行妥当, false:移行不可能 </returns>
        private bool chkMeisaiJunkan(int maxCnt, int cnt, IEnumerable<UdtIOMeisaiDetail> detailList, int? kbn, string itemName)
        {
            // The depth guard is what ends the recursion, so a cyclic chain (5→6→5) also ends with
            // false instead of recursing forever. False is returned as soon as a call reaches
            // depth maxCnt+1, whether or not anything matches there. Example: maxCnt=2, cnt=1,
            // items (MOTO 5 → 6) and (MOTO 6 → 7): depth 1 matches 5, depth 2 matches 6, and depth
            // 3 returns false. Without the 6→7 item, depth 2 finds nothing and the result is true.
            if (cnt > maxCnt)
            {
                //転換テーブルが変更に追いついていない  
                return false;
            }

            // Lifted equality on int?: when kbn is null, this matches items whose MOTO_TEI_KBN is
            // also null.
            var list = detailList.Where(A => A.MOTO_TEI_KBN == kbn).ToList();
            int? kiso = null;

            foreach (var item in list)
            {
                // Reads the property named by itemName through reflection, so itemName must name
                // an int or int? property of UdtIOMeisaiDetail. An unknown name gives null from
                // GetProperty and fails on GetValue, and another property type fails the cast.
                kiso = (int?)item.GetType().GetProperty(itemName).GetValue(item);
                // Each matching item starts its own branch one level deeper, and the first branch
                // that fails makes the whole check fail.
                if (!chkMeisaiJunkan(maxCnt, cnt + 1, detailList, kiso, itemName))
                    return false;
            }

            // Reached when every branch ended before the limit, including when kbn matched no item
            // at all.
            return true;
        }

        /// <summary>
        /// Fills breakdown-info defaults on both the parent-screen view row and the
        /// UdtIOUchiwakeInf. Only null fields change; values already set, including false flags,
        /// are kept.
        /// </summary>
        public void SetDefaultUchiwakeInfRequired(UdtIOUchiwakeInf udtInf)
        {
            var Spread = this.Panel.Spread;
            // Uses UCHIWAKE_NO when it has a value, otherwise KARI_UCHIWAKE_NO, as the key for the
            // Spread row.
            long? no = udtInf.UCHIWAKE_NO.HasValue ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;
            // The as-cast gives null when no row is found or the row is not a VmUchiwakeView, and
            // the parent-screen block below is then skipped.
            var view1 = GetMainViewByKanriNo(Spread, no, true) as VmUchiwakeView;

            if (view1 != null)
            {
                // 【親画面項目】─小計属性区分
                if (view1.UchiwakeZokuseiKeiKbn == null)
                {
                    // Set before the name lookup below, so a null code makes the name that of code
                    // 0.
                    view1.UchiwakeZokuseiKeiKbn = 0;
                }

                // ┌小計属性区分名
                if (view1.UchiwakeZokuseiKeiKbnNm == null)
                {
                    // Runs only when the name is null, so a name that is already set is not
                    // refreshed even when it no longer matches the code.
                    view1.UchiwakeZokuseiKeiKbnNm =
                        E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 8350, view1.UchiwakeZokuseiKeiKbn).HANYO_NM;
                }
            }

            // 【子画面データ】
            // ▼UCHIWAKE_INF（内訳情報）
            // ─内訳属性区分

            if (udtInf.UCHIWAKE_ZOKUSEI_KBN == null)
            {
                // Defaulted before the name lookup below, which reads this code.
                udtInf.UCHIWAKE_ZOKUSEI_KBN = 0;
            }

            // ┌内訳属性区分名
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN_NM == null)
            {
                // The name is looked up from whatever code is set now: the existing one or the 0
                // just assigned.
                udtInf.UCHIWAKE_ZOKUSEI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 55, udtInf.UCHIWAKE_ZOKUSEI_KBN).HANYO_NM;
            }

            // ─内訳種別区分
            if (udtInf.UCHIWAKE_SHUBETSU_KBN == null)
            {
                // Code 3 and its name are set together, and only when the code was null; a set
                // code with a null name keeps the null name.
                udtInf.UCHIWAKE_SHUBETSU_KBN = 3;
                udtInf.UCHIWAKE_SHUBETSU_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 50, udtInf.UCHIWAKE_SHUBETSU_KBN).HANYO_NM;
            }

            // ─外注フラグ
            if (udtInf.GAICHU_FLG == null)
            {
                // Each flag from here down becomes false only when null, so true and false values
                // already set survive a repeated call.
                udtInf.GAICHU_FLG = false;
            }

            // ─スリーブ有無フラグ
            if (udtInf.SLEEVE_UMU_FLG == null)
            {
                udtInf.SLEEVE_UMU_FLG = false;
            }

            // ─歩掛リスト使用フラグ
            if (udtInf.HOKYU_RT_UMU_FLG == null)
            {
                udtInf.HOKYU_RT_UMU_FLG = false;
            }

            // ─自動記号入力スキップフラグ
            if (udtInf.PRINT_AUTOKIGO_SKIP_FLG == null)
            {
                udtInf.PRINT_AUTOKIGO_SKIP_FLG = false;
            }

            // ─再表示フラグ
            if (udtInf.SAI_HIHYOJI_FLG == null)
            {
                udtInf.SAI_HIHYOJI_FLG = false;
            }

            // ─改ページフラグ
            if (udtInf.KAIPAGE_FLG == null)
            {
                udtInf.KAIPAGE_FLG = false;
            }
        }

        /// <summary>
        /// Full breakdown-info defaulting: runs the Required step first, then takes rounding and
        /// adjustment codes from the first BukenSetei record. First() throws when BukenSetei is
        /// empty, so the property settings must be loaded first.
        /// </summary>
        public void SetDefaultUchiwakeInf(UdtIOUchiwakeInf udtInf)
        {
            // Must run first: UCHIWAKE_ZOKUSEI_KBN, checked in the try below, is only guaranteed
            // non-null after this call.
            this.SetDefaultUchiwakeInfRequired(udtInf);

            // ─数量端数処理区分
            if (udtInf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN == null)
            {
                // Both rounding codes come from the first settings record only, and only when
                // null.
                udtInf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = this.BukenInitData.BukenSetei.First().DEFAULT_SU_MARUME_SHOSU_KETA_KBN;
            }

            // ─小計行数量端数処理区分
            if (udtInf.UCHIWAKE_SU_MARUME_KBN == null)
            {
                udtInf.UCHIWAKE_SU_MARUME_KBN = this.BukenInitData.BukenSetei.First().DEFAULT_SU_MARUME_KBN;
            }

            // 単価計算非対象処理．内訳の属性区分が該当のものの他，自動パターン以外については，自動で数量が計算されないように対象外とする．
            try
            {
                // SuspendTankaSet is raised only for attribute 1 or 2, and only while the two
                // adjustment codes below are assigned.
                if ((udtInf.UCHIWAKE_ZOKUSEI_KBN == 1 || udtInf.UCHIWAKE_ZOKUSEI_KBN == 2))
                {
                    // The flag is shared through Panel.MitsumoriCalc, so any code reading it
                    // during these assignments sees it raised.
                    this.Panel.MitsumoriCalc.SuspendTankaSet = true;
                }

                // ─単価の端数調整区分
                if (udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD == null)
                {
                    // Assigned inside the try so that the finally clears the flag even if reading
                    // the settings throws.
                    udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_HASU_CHOSEI_CD;
                }

                // ─金額の端数調整区分
                if (udtInf.UCHIWAKE_KIN_HASU_CHOSEI_CD == null)
                {
                    udtInf.UCHIWAKE_KIN_HASU_CHOSEI_CD = this.BukenInitData.BukenSetei.First().DEFAULT_KIN_HASU_CHOSEI_CD;
                }
            }
            finally
            {
                // Runs on every path, including attributes other than 1 and 2, and leaves the flag
                // false no matter what its value was before this method.
                this.Panel.MitsumoriCalc.SuspendTankaSet = false;
            }
        }

        /// <summary>
        /// Fills breakdown-detail defaults. The detail's UCHIWAKE_KIN_UCHI_KBN also depends on the
        /// parent udtInf: its attribute, tax flag and kind, and the detail's unit price, KG and
        /// link source.
        /// </summary>
        public void SetDefaultUchiwakeDetailRequired(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail)
        {
            // The flags below become false only when null.
            if (udtDetail.HAIJO_FLG == null)
            {
                udtDetail.HAIJO_FLG = false;
            }
            if (udtDetail.KANKEIGIRI_FLG == null)
            {
                udtDetail.KANKEIGIRI_FLG = false;
            }
            //単価変更選択フラグ
            if (udtDetail.TN_HENKO_SENTAKU_FLG == null)
            {
                udtDetail.TN_HENKO_SENTAKU_FLG = false;
            }

            //数量変更選択フラグ
            if (udtDetail.SU_HENKO_SENTAKU_FLG == null)
            {
                udtDetail.SU_HENKO_SENTAKU_FLG = false;
            }

            // Finds the first settings-detail row with the detail's MOTO_TEI_KBN.
            // DefaultIfEmpty().First() gives null instead of throwing when nothing matches, and
            // both link-source blocks below are then skipped.
            var MotoTeiInfo = BukenInitData.BukenSeteiDetail.Where(A => A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).DefaultIfEmpty().First();

            //数量の連動元工程区分
            if (MotoTeiInfo != null)
            {
                if (udtDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN == null)
                {
                    // The unit link source is written along with the quantity source whenever the
                    // quantity source was null, replacing any unit source already set. Both come
                    // from DEFAULT_SU_MOTO_TEI_KBN.
                    udtDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = MotoTeiInfo.DEFAULT_SU_MOTO_TEI_KBN;
                    //単位の連動元工程区分
                    udtDetail.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = MotoTeiInfo.DEFAULT_SU_MOTO_TEI_KBN;
                }
            }

            //”【子画面データ】▼UCHIWAKE_DETAIL（内訳明細）”"の"数量の連動元-自明設定区分
            if (udtDetail.UCHIWAKE_SU_UCHI_KBN == null)
            {
                // Example: quantity source set and UCHIWAKE_SU null or 1 gives 1; UCHIWAKE_SU 2,
                // or no quantity source, gives 0. This must follow the quantity-source default
                // above, which it reads.
                if (udtDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN != null
                    && (udtDetail.UCHIWAKE_SU == null
                    || udtDetail.UCHIWAKE_SU == 1))
                {
                    //一致
                    udtDetail.UCHIWAKE_SU_UCHI_KBN = 1;
                }
                else
                {
                    //なし
                    udtDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                }
                // The name is refreshed only in this branch, that is, only when the code was null.
                udtDetail.UCHIWAKE_SU_UCHI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 2330, udtDetail.UCHIWAKE_SU_UCHI_KBN).HANYO_NM;
            }

            ////【子画面データ】▼UCHIWAKE_DETAIL（内訳明細）

            //”-単価の連動元工程区分"未設定時処理

            if (MotoTeiInfo != null)
            {
                if (udtDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN == null)
                {
                    // Unlike the quantity source, the unit-price source comes from
                    // DEFAULT_TN_MOTO_TEI_KBN.
                    udtDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = MotoTeiInfo.DEFAULT_TN_MOTO_TEI_KBN;
                }
            }

            //UCHIWAKE_INFの内訳属性区分が明細型（UCHIWAKE_ZOKUSEI_KBN=3）でも集計型明細不可（UCHIWAKE_ZOKUSEI_KBN=4）でもない場合
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != 3 && udtInf.UCHIWAKE_ZOKUSEI_KBN != 4)
            {
                //UDTIOUchiwakeInf.SHOHIZEI_FLG=falseの時
                if (udtInf.SHOHIZEI_FLG == false || udtInf.SHOHIZEI_FLG == null)
                {
                    //UDTIOUchiwakeDetail.UCHIWAKE_TN
                    //UDTIOUchiwakeDetail.UCHIWAKE_KIN
                    //いずれか、且つ、
                    //【子画面データ】▼UCHIWAKE_DETAIL（内訳明細）──単価の連動元工程区分と紐づいているものが0である場合

                    //UDTIOUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBNに"2（連動対象外）"を設定する。
                    if (udtDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN != null && (udtDetail.UCHIWAKE_TN == null || udtDetail.UCHIWAKE_TN == 0 || udtDetail.UCHIWAKE_KG == null || udtDetail.UCHIWAKE_KG == 0))
                    {
                        // Reached when attribute is not 3 or 4 (a null attribute also gets here)
                        // and the tax flag is not true. Any existing value is overwritten with 2
                        // when a unit-price link source exists and UCHIWAKE_TN or UCHIWAKE_KG is
                        // null or zero.
                        udtDetail.UCHIWAKE_KIN_UCHI_KBN = 2;
                        // Returning here skips the kind switch and the reset to 0 at the end.
                        return;
                    }

                    //UDTIOUchiwakeInf.UCHIWAKE_SHUBETSU_KBNを確認し、
                    //“0：小計” または、“3：注記”の場合で
                    //かつ UDTIOUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBNが未設定の場合



                    switch (udtInf.UCHIWAKE_SHUBETSU_KBN)
                    {
                        //UDTIOUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBNに"7（なし）"を設定する。
                        case 0:
                            // Kind 0 gets 7 only when the value is unset; an existing value falls
                            // through to the break and then to the return below.
                            if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == null)
                            {
                                udtDetail.UCHIWAKE_KIN_UCHI_KBN = 7;
                                return;
                            }
                            break;

                        //“3：注記”の場合で
                        //かつ UDTIOUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBNが未設定の場合は
                        //UDTIOUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBNに"3（注記）"を設定する。
                        case 3:
                            // Kind 3 gets 3 under the same only-if-unset rule.
                            if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == null)
                            {
                                udtDetail.UCHIWAKE_KIN_UCHI_KBN = 3;
                                return;
                            }
                            break;
                    }
                    // In this branch, any other kind, or a value already set, leaves
                    // UCHIWAKE_KIN_UCHI_KBN as it was. The reset below is never reached from here.
                    return;
                }
            }

            // Reached only when attribute is 3 or 4, or the tax flag is true;
            // UCHIWAKE_KIN_UCHI_KBN is then always overwritten with 0.
            udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
        }

        /// <summary>
        /// Full breakdown-detail defaulting: runs the Required step, then fills an empty name, the
        /// applicable-start code and the unit. The name comes from the view row's total attribute
        /// when a row is found, otherwise from udtInf's attribute and KEI_KBN.
        /// </summary>
        public void SetDefaultUchiwakeDetail(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail)
        {
            // Must run first, since later steps here rely on the detail fields it defaults.
            this.SetDefaultUchiwakeDetailRequired(udtInf, udtDetail);
            // 名称
            var Spread = this.Panel.Spread;
            long? no = udtInf.UCHIWAKE_NO.HasValue ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;
            var view1 = GetMainViewByKanriNo(Spread, no, true) as VmUchiwakeView;
            string text = null;
            if (view1 != null)
            {
                // The syrelix option also maps codes 10 and 11 (GOKEI_NM, KAIKEI_NM); the other
                // switch leaves text null for them.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.syrelix)
                {
                    switch (view1.UchiwakeZokuseiKeiKbn)
                    {
                        case 3:
                            text = GetMaxByteString(this.BukenSetei.SHOKEI_NM);
                            break;

                        case 6:
                            text = GetMaxByteString(this.BukenSetei.CHUKEI_NM);
                            break;

                        case 7:
                            text = GetMaxByteString(this.BukenSetei.DAIKEI_NM);
                            break;

                        case 4:
                            text = GetMaxByteString(this.BukenSetei.NAIBUKEI_NM);
                            break;

                        case 5:
                            text = GetMaxByteString(this.BukenSetei.GAIBUKEI_NM);
                            break;

                        case 8:
                            text = GetMaxByteString(this.BukenSetei.SANKOUKEI_NM);
                            break;

                        case 10:
                            text = GetMaxByteString(this.BukenSetei.GOKEI_NM);
                            break;

                        case 11:
                            text = GetMaxByteString(this.BukenSetei.KAIKEI_NM);
                            break;
                    }
                }
                else
                {
                    switch (view1.UchiwakeZokuseiKeiKbn)
                    {
                        case 3:
                            text = GetMaxByteString(this.BukenSetei.SHOKEI_NM);
                            break;
                        case 6:
                            text = GetMaxByteString(this.BukenSetei.CHUKEI_NM);
                            break;
                        case 7:
                            text = GetMaxByteString(this.BukenSetei.DAIKEI_NM);
                            break;
                        case 4:
                            text = GetMaxByteString(this.BukenSetei.NAIBUKEI_NM);
                            break;
                        case 5:
                            text = GetMaxByteString(this.BukenSetei.GAIBUKEI_NM);
                            break;
                        case 8:
                            text = GetMaxByteString(this.BukenSetei.SANKOUKEI_NM);
                            break;
                    }
                }
                // A name is written only when the detail name is empty and one of the cases
                // matched; any other code leaves the name alone.
                if (string.IsNullOrEmpty(udtDetail.UCHIWAKE_NM) && text != null)
                {
                    udtDetail.UCHIWAKE_NM = text;
                    if ((view1.UchiwakeName != null && view1.UchiwakeName.Count > 0))
                    {
                        // The view name cells are indexed by MOTO_TEI_KBN.Value, so this needs a
                        // non-null MOTO_TEI_KBN within the list's range. Otherwise Value or the
                        // indexer throws.
                        view1.UchiwakeName[udtDetail.MOTO_TEI_KBN.Value].SplitValue = text;
                    }
                }
            }
            else if (udtInf.UCHIWAKE_ZOKUSEI_KBN == 3)
            {
                text = null;
                // Only when no view row exists and attribute is 3. The same KEI_KBN maps to
                // different names per option: 2 gives SHOKEI_NM by default but CHUKEI_NM under
                // syrelix. The custom and default options share the 1–8 mapping, and lantetia adds
                // 9–13.
                switch (App.Current.OptionCode)
                {
                    case ClientConstant.OPT_CODE.顧客カスタマイズ:
                        switch (udtInf.KEI_KBN)
                        {
                            case 1:
                                text = this.BukenSetei.SHOSHOKEI_NM;
                                break;
                            case 2:
                                text = this.BukenSetei.SHOKEI_NM;
                                break;
                            case 3:
                                text = this.BukenSetei.KEI_NM;
                                break;
                            case 4:
                                text = this.BukenSetei.CHUKEI_NM;
                                break;
                            case 5:
                                text = this.BukenSetei.DAIKEI_NM;
                                break;
                            case 6:
                                text = this.BukenSetei.GOKEI_NM;
                                break;
                            case 7:
                                text = this.BukenSetei.KAIKEI_NM;
                                break;
                            case 8:
                                text = this.BukenSetei.SOKEI_NM;
                                break;
                        }
                        break;
                    case ClientConstant.OPT_CODE.syrelix:
                        switch (udtInf.KEI_KBN)
                        {
                            case 1:
                                text = this.BukenSetei.SHOKEI_NM;
                                break;
                            case 2:
                                text = this.BukenSetei.CHUKEI_NM;
                                break;
                            case 3:
                                text = this.BukenSetei.DAIKEI_NM;
                                break;
                            case 4:
                                text = this.BukenSetei.GOKEI_NM;
                                break;
                            case 5:
                                text = this.BukenSetei.KAIKEI_NM;
                                break;
                        }
                        break;
                    case ClientConstant.OPT_CODE.lantetia:
                        switch (udtInf.KEI_KBN)
                        {
                            case 1:
                                text = this.BukenSetei.SHOSHOKEI_NM;
                                break;
                            case 2:
                                text = this.BukenSetei.SHOKEI_NM;
                                break;
                            case 3:
                                text = this.BukenSetei.KEI_NM;
                                break;
                            case 4:
                                text = this.BukenSetei.CHUKEI_NM;
                                break;
                            case 5:
                                text = this.BukenSetei.DAIKEI_NM;
                                break;
                            case 6:
                                text = this.BukenSetei.GOKEI_NM;
                                break;
                            case 7:
                                text = this.BukenSetei.KAIKEI_NM;
                                break;
                            case 8:
                                text = this.BukenSetei.SOKEI_NM;
                                break;
                            case 9:
                                text = this.BukenSetei.DAIDAIKEI5_NM;
                                break;
                            case 10:
                                text = this.BukenSetei.DAIDAIKEI6_NM;
                                break;
                            case 11:
                                text = this.BukenSetei.DAIDAIKEI7_NM;
                                break;
                            case 12:
                                text = this.BukenSetei.DAIDAIKEI8_NM;
                                break;
                            case 13:
                                text = this.BukenSetei.DAIDAIKEI9_NM;
                                break;
                        }
                        break;
                    default:
                        switch (udtInf.KEI_KBN)
                        {
                            case 1:
                                text = this.BukenSetei.SHOSHOKEI_NM;
                                break;
                            case 2:
                                text = this.BukenSetei.SHOKEI_NM;
                                break;
                            case 3:
                                text = this.BukenSetei.KEI_NM;
                                break;
                            case 4:
                                text = this.BukenSetei.CHUKEI_NM;
                                break;
                            case 5:
                                text = this.BukenSetei.DAIKEI_NM;
                                break;
                            case 6:
                                text = this.BukenSetei.GOKEI_NM;
                                break;
                            case 7:
                                text = this.BukenSetei.KAIKEI_NM;
                                break;
                            case 8:
                                text = this.BukenSetei.SOKEI_NM;
                                break;
                        }
                        break;
                }
                // Here text is not passed through GetMaxByteString. When KEI_KBN matched no case,
                // an empty name becomes null.
                if (string.IsNullOrEmpty(udtDetail.UCHIWAKE_NM))
                {
                    udtDetail.UCHIWAKE_NM = text;
                }
            }
            else if (udtInf.UCHIWAKE_ZOKUSEI_KBN == 4)
            {
                if (string.IsNullOrEmpty(udtDetail.UCHIWAKE_NM))
                {
                    // For attribute 4, with no view row, the name always comes from SANKOUKEI_NM.
                    udtDetail.UCHIWAKE_NM = this.BukenSetei.SANKOUKEI_NM;
                }
            }

            // ─適用開始区分
            if (udtDetail.TEKIYO_KAISHI_KBN == null)
            {
                // Defaulted regardless of attribute.
                udtDetail.TEKIYO_KAISHI_KBN = 0;
            }

            // Unit defaults apply only when attribute is not 1–4 (null passes too) and the tax
            // flag is not true.
            if ((udtInf.UCHIWAKE_ZOKUSEI_KBN != 3 && udtInf.UCHIWAKE_ZOKUSEI_KBN != 4) &&
                (udtInf.UCHIWAKE_ZOKUSEI_KBN != 1 && udtInf.UCHIWAKE_ZOKUSEI_KBN != 2) &&
                (udtInf.SHOHIZEI_FLG == false || udtInf.SHOHIZEI_FLG == null))
            {
                //単位
                if (udtDetail.TANI_NM == null)
                {
                    // A null unit name gets Values.DEFAULT_TANI_NM before the lookup, so the
                    // lookup always has a name.
                    udtDetail.TANI_NM = Values.DEFAULT_TANI_NM;
                }
                // Looks the unit up by name; a name not found gives null and leaves both fields
                // unchanged.
                var tani = MitsumoriCalc.GetTaniByName(udtDetail.TANI_NM);

                if (tani != null && udtDetail.TANI_CD == null)
                {
                    // Done only when TANI_CD is unset; both code and name are then taken from the
                    // found unit record.
                    udtDetail.TANI_CD = tani.TANI_CD;
                    udtDetail.TANI_NM = tani.TANI_NM;
                }
            }
        }

        /// <summary>
        /// Estimate-detail counterpart of SetDefaultUchiwakeInfRequired: keys the Spread row by
        /// MEISAI_NO or KARI_MEISAI_NO, and defaults that VmMeisaiView row and the UdtIOMeisaiInf.
        /// Only null fields are written.
        /// </summary>
        public void SetDefaultMeisaiInfRequired(UdtIOMeisaiInf udtInf)
        {
            // 【子画面データ】▼MEISAI_INF（見積明細情報）

            // 【親画面項目】
            // ─明細属性区分
            var Spread = this.Panel.Spread;
            long? no = udtInf.MEISAI_NO.HasValue ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;
            var view1 = GetMainViewByKanriNo(Spread, no, true) as VmMeisaiView;

            if (view1 != null)
            {
                if (view1.MeisaiZokuseiKeiKbn == null)
                {
                    // Set before its name lookup, so a null code gets the name of code 0.
                    view1.MeisaiZokuseiKeiKbn = 0;
                }

                // ┌明細属性区分名
                if (view1.MeisaiZokuseiKeiKbnNm == null)
                {
                    view1.MeisaiZokuseiKeiKbnNm =
                        E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 8360, view1.MeisaiZokuseiKeiKbn).HANYO_NM;
                }
            }

            // ─明細属性区分
            if (udtInf.MEISAI_ZOKUSEI_KBN == null)
            {
                // Must precede the name lookup below, which reads this code.
                udtInf.MEISAI_ZOKUSEI_KBN = 0;
            }

            // ┌明細属性区分名
            if (udtInf.MEISAI_ZOKUSEI_KBN_NM == null)
            {
                udtInf.MEISAI_ZOKUSEI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 65, udtInf.MEISAI_ZOKUSEI_KBN).HANYO_NM;
            }

            // ─明細種別区分
            if (udtInf.MEISAI_SHUBETSU_KBN == null)
            {
                // Code 0 and its name are set only together, so a set code keeps a null name.
                udtInf.MEISAI_SHUBETSU_KBN = 0;
                udtInf.MEISAI_SHUBETSU_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 60, udtInf.MEISAI_SHUBETSU_KBN).HANYO_NM;
            }

            // ─内外区分
            if (udtInf.NAIGAI_KBN == null)
            {
                // Unlike the other codes, the default here comes from GetDefaultNaigaiKbn, and the
                // code and name are taken from the same returned record.
                var defaultNaigaiKbn = GetDefaultNaigaiKbn();
                udtInf.NAIGAI_KBN = defaultNaigaiKbn.HANYO_MEISHO_KBN;
                udtInf.NAIGAI_KBN_NM = defaultNaigaiKbn.HANYO_NM;
            }

            // ─装置機器区分
            if (udtInf.SOZAI_KIKI_KBN == null)
            {
                // Code 0 and its name are set together only when the code was null.
                udtInf.SOZAI_KIKI_KBN = 0;
                udtInf.SOZAI_KIKI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 1040, udtInf.SOZAI_KIKI_KBN).HANYO_NM;
            }

            // ─改ページフラグ
            if (udtInf.KAIPAGE_FLG == null)
            {
                // The flags below become false only when null; existing values are kept.
                udtInf.KAIPAGE_FLG = false;
            }

            // ─再表示フラグ
            if (udtInf.SAI_HIHYOJI_FLG == null)
            {
                udtInf.SAI_HIHYOJI_FLG = false;
            }

            // ─部位管理フラグ
            if (udtInf.BUI_INJI_FLG == null)
            {
                udtInf.BUI_INJI_FLG = false;
            }

            // ─組合機材フラグ
            if (udtInf.KUMIAWASE_BUZAI_FLG == null)
            {
                udtInf.KUMIAWASE_BUZAI_FLG = false;
            }

            // ─開種別区分
            if (udtInf.KAI_SHUBETSU_KBN == null)
            {
                // Only the code is defaulted here; no name field is filled for it.
                udtInf.KAI_SHUBETSU_KBN = 0;
            }

            // ─図面自動作成フラグ
            if (udtInf.JIDO_SAKUSEI_FLG == null)
            {
                // Last default in this method; the earlier defaults do not depend on each other's
                // order except each code before its name.
                udtInf.JIDO_SAKUSEI_FLG = false;
            }
        }
    }
}
