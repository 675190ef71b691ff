/*
 * Translates between a row's zokuseiKbn and keiKbn and one combined code, and keeps HOTEI_TSUBO_TN
 * and SEKO_TSUBO_TN on breakdown views in step with their details. ZokuseiToZokuseiKei builds the
 * combined code, and ZokuseiKeiToZokusei and ZokuseiKeiToKei take it apart again, so their tables
 * must be changed together. The tables differ between UCHIWAKE and MEISAI rows and, for SHOREI
 * rows, by the application's option code. tsuboTankaSetting fills both price dictionaries and
 * attaches a PropertyChanged handler that recomputes them through getTsuboTanka whenever
 * UCHIWAKE_KG changes. IsParentUchiwake and IsParentMeisai climb parent links to decide whether
 * one row is the other or an ancestor of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Interactivity;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.Model {
    public partial class E010_MitsumoriDataControl {

        /// <summary>
        /// sourceに元区分から見た区分をtargetに返します。(詳細単位)
        /// </summary>
        /// <param name="dataKbn">明細or内訳</param>
        /// <param name="zokuseiKbn">明細区分:明細の属性</param>
        /// <param name="keiKbn">諸経費区分:明細の属性</param>
        public Int32? ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN dataKbn, Int32? zokuseiKbn, Int32? keiKbn, Boolean? shohizeiFlg = null) {
            // Both row kinds share codes 0, 1, 2 and 8 for GEN, KIKAKU_SETSEI_KANSHIN, SETSEI and
            // YUSO. Only SHOREI fans out by keiKbn into the remaining codes. Any dataKbn,
            // zokuseiKbn or keiKbn that no case matches falls through every break to the null at
            // the end.
            switch (dataKbn) {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // For UCHIWAKE rows a true shohizeiFlg wins over every other argument and
                    // yields 9, which is why the UCHIWAKE SHOREI tables below never produce 9. The
                    // flag is ignored for MEISAI rows.
                    if (shohizeiFlg == true) { return 9; }
                    if (zokuseiKbn != null) {
                        switch ((Int32)zokuseiKbn) {
                            case (Int32)TemplateTableDefine.ParentPricesKbn.GEN:
                                return 0;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.KIKAKU_SETSEI_KANSHIN:
                                return 1;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.SETSEI:
                                return 2;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.SHOREI:
                                // The SHOREI code depends on the option code, read from the
                                // running App on every call, so the same row can map differently
                                // under another option. A null or unlisted keiKbn leaves the inner
                                // switch and ends as null.
                                switch (((App)System.Windows.Application.Current).OptionCode) {
                                    case ClientConstant.OPT_CODE.FUDOSAN1:
                                        // FUDOSAN1 uses the same UCHIWAKE table as the default
                                        // branch: for example, keiKbn 1 gives 10 and keiKbn 4
                                        // gives 6. Codes 4 and 5 are never produced by any
                                        // UCHIWAKE table.
                                        switch (keiKbn) {
                                            case 2:
                                                return 3;
                                            case 4:
                                                return 6;
                                            case 5:
                                                return 7;
                                            case 1:
                                                return 10;
                                            case 3:
                                                return 11;
                                            case 6:
                                                return 12;
                                            case 7:
                                                return 13;
                                            case 8:
                                                return 14;
                                        }
                                        break;
                                    // TALTEFEN accepts only keiKbn 1 to 5 and assigns them to 3,
                                    // 6, 7, 10 and 11 in ascending order, unlike the mixed order
                                    // of the other tables.
                                    case ClientConstant.OPT_CODE.TALTEFEN:
                                        switch (keiKbn) {
                                            case 1:
                                                return 3;
                                            case 2:
                                                return 6;
                                            case 3:
                                                return 7;
                                            case 4:
                                                return 10;
                                            case 5:
                                                return 11;
                                        }
                                        break;
                                    // SELROTEC repeats the default table for keiKbn 1 to 8 and
                                    // extends it, so keiKbn 9 to 13 map to 15 to 19.
                                    case ClientConstant.OPT_CODE.SELROTEC:
                                        switch (keiKbn) {
                                            case 2:
                                                return 3;
                                            case 4:
                                                return 6;
                                            case 5:
                                                return 7;
                                            case 1:
                                                return 10;
                                            case 3:
                                                return 11;
                                            case 6:
                                                return 12;
                                            case 7:
                                                return 13;
                                            case 8:
                                                return 14;
                                            case 9:
                                                return 15;
                                            case 10:
                                                return 16;
                                            case 11:
                                                return 17;
                                            case 12:
                                                return 18;
                                            case 13:
                                                return 19;
                                        }
                                        break;
                                    // Any option not listed above uses this table, and the
                                    // non-TALTEFEN branch of ZokuseiKeiToKei inverts it.
                                    default:
                                        switch (keiKbn) {
                                            case 2:
                                                return 3;
                                            case 4:
                                                return 6;
                                            case 5:
                                                return 7;
                                            case 1:
                                                return 10;
                                            case 3:
                                                return 11;
                                            case 6:
                                                return 12;
                                            case 7:
                                                return 13;
                                            case 8:
                                                return 14;
                                        }
                                        break;
                                }
                                break;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.YUSO:
                                return 8;
                        }
                    }
                    break;
                // MEISAI rows have no shohizeiFlg case, so code 9 is free here and the default
                // table gives it to keiKbn 1. As a result, every SHOREI code of 10 or more in the
                // UCHIWAKE tables is one lower here; for example, default keiKbn 3 gives 11 for
                // UCHIWAKE but 10 for MEISAI.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (zokuseiKbn != null) {
                        switch ((Int32)zokuseiKbn) {
                            case (Int32)TemplateTableDefine.ParentPricesKbn.GEN:
                                return 0;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.KIKAKU_SETSEI_KANSHIN:
                                return 1;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.SETSEI:
                                return 2;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.SHOREI:
                                switch (((App)System.Windows.Application.Current).OptionCode) {
                                    case ClientConstant.OPT_CODE.FUDOSAN1:
                                        // This matches the default MEISAI table: keiKbn 2, 4 and 5
                                        // keep 3, 6 and 7, keiKbn 1 takes 9, and keiKbn 3, 6, 7
                                        // and 8 take 10 to 13.
                                        switch (keiKbn) {
                                            case 1:
                                                return 9;
                                            case 2:
                                                return 3;
                                            case 3:
                                                return 10;
                                            case 4:
                                                return 6;
                                            case 5:
                                                return 7;
                                            case 6:
                                                return 11;
                                            case 7:
                                                return 12;
                                            case 8:
                                                return 13;
                                        }
                                        break;
                                    // TALTEFEN again takes keiKbn 1 to 5 in ascending order, here
                                    // to 3, 6, 7, 9 and 10.
                                    case ClientConstant.OPT_CODE.TALTEFEN:
                                        switch (keiKbn) {
                                            case 1:
                                                return 3;
                                            case 2:
                                                return 6;
                                            case 3:
                                                return 7;
                                            case 4:
                                                return 9;
                                            case 5:
                                                return 10;
                                        }
                                        break;
                                    // keiKbn 9 to 13 extend the default table to codes 14 to 18.
                                    case ClientConstant.OPT_CODE.SELROTEC:
                                        switch (keiKbn) {
                                            case 1:
                                                return 9;
                                            case 2:
                                                return 3;
                                            case 3:
                                                return 10;
                                            case 4:
                                                return 6;
                                            case 5:
                                                return 7;
                                            case 6:
                                                return 11;
                                            case 7:
                                                return 12;
                                            case 8:
                                                return 13;
                                            case 9:
                                                return 14;
                                            case 10:
                                                return 15;
                                            case 11:
                                                return 16;
                                            case 12:
                                                return 17;
                                            case 13:
                                                return 18;
                                        }
                                        break;
                                    default:
                                        switch (keiKbn) {
                                            case 1:
                                                return 9;
                                            case 2:
                                                return 3;
                                            case 3:
                                                return 10;
                                            case 4:
                                                return 6;
                                            case 5:
                                                return 7;
                                            case 6:
                                                return 11;
                                            case 7:
                                                return 12;
                                            case 8:
                                                return 13;
                                        }
                                        break;
                                }
                                break;
                            case (Int32)TemplateTableDefine.ParentPricesKbn.YUSO:
                                return 8;
                        }
                    }
                    break;
            }
            // Reached for an unknown dataKbn, for a null or unmatched zokuseiKbn, or for a SHOREI
            // row whose keiKbn is not in the active option's table.
            return null;
        }


        /// <summary>
        /// 属性をの値を元明細の属性に変換します。
        /// </summary>
        /// <param name="zokuseiKeiKbn">諸経費属性区分</param>
        public Int32? ZokuseiKeiToZokusei(E010_MitsumoriCommon.DATA_KBN dataKbn, Int32? zokuseiKeiKbn) {

            // Inverts the zokuseiKbn part of ZokuseiToZokuseiKei. It needs no option code because
            // it only has to tell SHOREI codes apart from the fixed codes 0, 1, 2 and 8.
            switch (dataKbn) {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    switch (zokuseiKeiKbn) {
                        case 0:
                        // 9 is the UCHIWAKE code for shohizeiFlg rows, so such rows always come
                        // back as GEN, whatever zokuseiKbn they were built from.
                        case 9:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.GEN;
                        case 1:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.KIKAKU_SETSEI_KANSHIN;
                        case 2:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.SETSEI;
                        // Codes 4 and 5 are accepted as SHOREI even though ZokuseiToZokuseiKei
                        // never returns them.
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.SHOREI;
                        case 8:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.YUSO;
                    }
                    break;
                // For MEISAI rows 9 is an ordinary SHOREI code, and 19 is not listed because the
                // MEISAI tables stop at 18.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    switch (zokuseiKeiKbn) {
                        case 0:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.GEN;
                        case 1:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.KIKAKU_SETSEI_KANSHIN;
                        case 2:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.SETSEI;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.SHOREI;
                        case 8:
                            return (Int32)TemplateTableDefine.ParentPricesKbn.YUSO;
                    }
                    break;
            }
            // Null for an unknown dataKbn, a null zokuseiKeiKbn, or a code outside the lists, such
            // as 19 for MEISAI.
            return null;
        }

        /// <summary>
        /// 属性をの値を元明細の属性に変換します。
        /// </summary>
        /// <param name="zokuseiKeiKbn">諸経費属性区分</param>
        public Int32? ZokuseiKeiToKei(E010_MitsumoriCommon.DATA_KBN dataKbn, Int32? zokuseiKeiKbn) {
            // Recovers keiKbn from a combined code. Only SHOREI codes give a value, so 0, 1, 2 and
            // 8, and the UCHIWAKE code 9, return null. Example for UCHIWAKE under TALTEFEN:
            // forward keiKbn 4 gives 10, and case 10 here returns 4. Under any other option 10
            // returns 1, matching forward keiKbn 1 giving 10.
            switch (dataKbn) {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    switch (zokuseiKeiKbn) {
                        case 3:
                            // Only TALTEFEN uses a different order for the low results. All other
                            // options, including FUDOSAN1 and SELROTEC, share the default order,
                            // which matches the forward tables.
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 1;
                            }
                            else {
                                return 2;
                            }
                        // The forward tables never produce 4 or 5, and this method maps both to
                        // keiKbn 1 under every option.
                        case 4:
                        case 5:
                            return 1;
                        case 6:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 2;
                            }
                            else {
                                return 4;
                            }
                        case 7:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 3;
                            }
                            else {
                                return 5;
                            }
                        case 10:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 4;
                            }
                            else {
                                return 1;
                            }
                        case 11:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 5;
                            }
                            else {
                                return 3;
                            }
                        // From 12 up, the codes exist only in the non-TALTEFEN tables, so no
                        // option check is needed. Each returns the code minus 6; for example, 19
                        // gives 13, as SELROTEC assigned it.
                        case 12:
                            return 6;
                        case 13:
                            return 7;
                        case 14:
                            return 8;
                        case 15:
                            return 9;
                        case 16:
                            return 10;
                        case 17:
                            return 11;
                        case 18:
                            return 12;
                        case 19:
                            return 13;
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // Same scheme as UCHIWAKE, shifted to the MEISAI tables: 9 and 10 take the
                    // places of UCHIWAKE's 10 and 11, and from 11 up the result is the code minus
                    // 5.
                    switch (zokuseiKeiKbn) {
                        case 3:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 1;
                            }
                            else {
                                return 2;
                            }
                        case 4:
                        case 5:
                            return 1;
                        case 6:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 2;
                            }
                            else {
                                return 4;
                            }
                        case 7:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 3;
                            }
                            else {
                                return 5;
                            }
                        // Under TALTEFEN, 9 is keiKbn 4. Otherwise it is keiKbn 1, as in the
                        // default MEISAI table.
                        case 9:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 4;
                            }
                            else {
                                return 1;
                            }
                        case 10:
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TALTEFEN) {
                                return 5;
                            }
                            else {
                                return 3;
                            }
                        case 11:
                            return 6;
                        case 12:
                            return 7;
                        case 13:
                            return 8;
                        case 14:
                            return 9;
                        case 15:
                            return 10;
                        case 16:
                            return 11;
                        case 17:
                            return 12;
                        case 18:
                            return 13;
                    }
                    break;
            }
            // Null for an unknown dataKbn, for null or non-SHOREI codes, and for codes beyond the
            // table.
            return null;
        }

        /// <summary>
        /// 指定されたバイト数で切り捨てした文字列を取得する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public string GetMaxByteString(string target) {
            // CommonUtility.SplitString cuts target into pieces sized by the property's
            // MEISHO_MOJISU_KBN. The method then returns the first piece, which is the leading
            // text up to that length, or null when the split yields nothing.
            string result = null;

            // 明書文字数区分
            int meishoMojisu = ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;

            // 指定した文字数で文字列をスライスする
            IList<String> list = CommonUtility.SplitString(target, meishoMojisu);

            // オブジェクトがnullではない場合resultにセットする
            if (list.Count > 0) {
                // Only the first piece is kept, and the rest of the text is dropped.
                result = list[0];
            }

            return result;
        }

        /// <summary>
        /// Recomputes both price dictionaries for every breakdown detail that has MOTO_TEI_KBN,
        /// which serves as the dictionary key. It also hooks each such detail so that later
        /// UCHIWAKE_KG edits refresh the prices. Details without MOTO_TEI_KBN are skipped and their
        /// dictionary entries are left as they are.
        /// </summary>
        private void tsuboTankaSetting(VmUchiwakeView vmView) {

            // A view with no details has nothing to compute or subscribe.
            if (vmView.UchiwakeDetail == null) return;

            foreach (var detail in vmView.UchiwakeDetail.Values) {

                //坪単価再計算
                if (detail.MOTO_TEI_KBN.HasValue) {


                    // DETAIL
                    detail.PropertyChanged -= this.MainRowUchiwakeDetail_PropertyChanged;
                    // Removing the handler before adding it keeps a single subscription when this
                    // method runs again for the same detail, so one change does not trigger the
                    // recalculation twice.
                    detail.PropertyChanged += this.MainRowUchiwakeDetail_PropertyChanged;

                    // 法定坪単価
                    setHoteiTsuboTanka(vmView, detail);

                    // 施行坪単価
                    setSekoTsuboTanka(vmView, detail);
                }
            }

        }

        private void MainRowUchiwakeDetail_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // The cast relies on the handler being attached only to UdtIOUchiwakeDetail instances,
            // as tsuboTankaSetting does.
            UdtIOUchiwakeDetail detail = (UdtIOUchiwakeDetail)sender;

            // Only UCHIWAKE_KG changes affect the unit prices, so all other property names are
            // ignored.
            switch (e.PropertyName) {

            // -----------------------------------
            // 単価の計算
            // -----------------------------------
            case "UCHIWAKE_KG":
                var spread = this.Panel.Spread;
                // The owning view is found by UCHIWAKE_NO, or by KARI_UCHIWAKE_NO when the row has
                // no UCHIWAKE_NO yet.
                var kanriNo = detail.UCHIWAKE_NO.HasValue ? detail.UCHIWAKE_NO : detail.KARI_UCHIWAKE_NO;
                // The as cast gives null when the found view is not a VmUchiwakeView, and the
                // recalculation is then skipped.
                var mainView = GetMainViewByKanriNo(spread, kanriNo, true) as VmUchiwakeView;

                if (mainView != null) {
                    this.setHoteiTsuboTanka(mainView, detail);
                    this.setSekoTsuboTanka(mainView, detail);
                }

                break;
            }
        }

        /// <summary>
        /// 法定坪単価を張り込み
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="udtDetail"></param>
        private void setHoteiTsuboTanka(VmUchiwakeView vmView, UdtIOUchiwakeDetail udtDetail) {
            // MOTO_TEI_KBN.Value throws if the key is null. tsuboTankaSetting only reaches here
            // for details that have it.
            var key = udtDetail.MOTO_TEI_KBN.Value;
            // The area used is NOBEYUKA_MENSEKI. The stored value may be null whenever
            // getTsuboTanka cannot compute a price.
            var value = this.getTsuboTanka(this.Panel.BukenInfo.NOBEYUKA_MENSEKI, udtDetail.UCHIWAKE_KG);

            // The key check lets the first calculation add the entry and every later one replace
            // it.
            if (vmView.HOTEI_TSUBO_TN.ContainsKey(key)) {
                vmView.HOTEI_TSUBO_TN[key] = value;
            }
            else {
                vmView.HOTEI_TSUBO_TN.Add(key, value);
            }
        }

        /// <summary>
        /// 施工坪単価を計算
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="udtDetail"></param>
        private void setSekoTsuboTanka(VmUchiwakeView vmView, UdtIOUchiwakeDetail udtDetail) {
            var key = udtDetail.MOTO_TEI_KBN.Value;
            // Same as setHoteiTsuboTanka, except that the area is SEKO_MENSEKI and the result goes
            // to SEKO_TSUBO_TN.
            var value = this.getTsuboTanka(this.Panel.BukenInfo.SEKO_MENSEKI, udtDetail.UCHIWAKE_KG);

            if (vmView.SEKO_TSUBO_TN.ContainsKey(key)) {
                vmView.SEKO_TSUBO_TN[key] = value;
            }
            else {
                vmView.SEKO_TSUBO_TN.Add(key, value);
            }
        }

        /// <summary>
        /// 換算した坪単価を取得
        /// </summary>
        /// <returns></returns>
        private decimal? getTsuboTanka(decimal? menseki, decimal? kingaku) {

            // The area is divided by this rate, so a zero rate leaves the price null instead of
            // dividing by zero.
            if (Properties.Settings.Default.CHANGE_AREA_RATE == 0) return null;
            decimal CHANGE_AREA_RATE = Properties.Settings.Default.CHANGE_AREA_RATE;

            // A null or zero area is rejected for the same reason, because the amount is later
            // divided by the converted area.
            if (menseki == null || menseki == 0) return null;
            if (kingaku == null) return null;

            // The area is divided by CHANGE_AREA_RATE and rounded down to 4 digits. The amount is
            // then divided by that result and rounded down to 0 digits. For example, if the digit
            // counts are decimal places, area 150 with a rate of 2 gives 75.0000, and an amount of
            // 1,000,000 gives 13333.
            var men = CommonUtility.EffectiveDigit(menseki / CHANGE_AREA_RATE, 4, CommonUtility.EFFECTIVE_TYPE.DOWN);
            return CommonUtility.EffectiveDigit(kingaku / men, 0, CommonUtility.EFFECTIVE_TYPE.DOWN);
        }


        /// <summary>
        /// 親か子かを再帰的に判定
        /// </summary>
        /// <param name="oyaInf"></param>
        /// <param name="koTree"></param>
        public bool IsParentUchiwake(UdtIOUchiwakeInf oyaInf, UdtReadBeshiOyaTreeRet koTree) {

            // Finds oyaInf's node by both its real and its provisional number. A node that cannot
            // be found cannot be an ancestor, so the answer is false.
            var vmTree = this.GetBeshiOyaTreeNode(oyaInf.UCHIWAKE_NO, oyaInf.KARI_UCHIWAKE_NO);
            if (vmTree == null) return false;

            // Delegates to the tree overload, which climbs from koTree through OYA_UCHIWAKE_NO and
            // returns true on reaching this node, so a node also counts as its own parent.
            return this.IsParentUchiwake(vmTree.Tree, koTree);
        }

        /// <summary>
        /// 親か子かを再帰的に判定
        /// </summary>
        /// <param name="oyaInf"></param>
        /// <param name="koTree"></param>
        public bool IsParentUchiwake(UdtReadBeshiOyaTreeRet oyaInf, UdtReadBeshiOyaTreeRet koTree) {

            // 判定元と判定先が同じ場合にTrueを返す
            if (oyaInf.UCHIWAKE_NO == koTree.UCHIWAKE_NO && oyaInf.KARI_UCHIWAKE_NO == koTree.KARI_UCHIWAKE_NO) return true;

            // 親内訳が無ければ終わり
            if (koTree.OYA_UCHIWAKE_NO == null) return false;

            // 親ツリーを取得
            var oyaTree = this.GetBeshiOyaTreeNode(koTree.OYA_UCHIWAKE_NO);

            // 再帰予約
            return IsParentUchiwake(oyaInf, oyaTree.Tree);
        }

        /// <summary>
        /// 親か子かを再帰的に判定
        /// </summary>
        /// <param name="oyaInf"></param>
        /// <param name="koInf"></param>
        public bool IsParentMeisai(UdtIOMeisaiInf oyaInf, UdtIOMeisaiInf koInf) {

            // 判定元と判定先が同じ場合にTrueを返す
            if (oyaInf.MEISAI_NO == koInf.MEISAI_NO && oyaInf.KARI_MEISAI_NO == koInf.KARI_MEISAI_NO) return true;

            // 親明細が無ければ終わり
            if (koInf.OYA_MEISAI_NO == null && koInf.OYA_KARI_MEISAI_NO == null) return false;

            // The parent is matched on both OYA_MEISAI_NO and OYA_KARI_MEISAI_NO, so a null on one
            // side must match a null in the row. Rows marked DELETE are skipped, and
            // DefaultIfEmpty makes First return null instead of throwing when no live parent
            // exists.
            var vmOyaInf = (from x in MeisaiData.MeisaiList
                            where x.MEISAI_NO == koInf.OYA_MEISAI_NO && x.KARI_MEISAI_NO == koInf.OYA_KARI_MEISAI_NO
                            where x.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE
                            select x).DefaultIfEmpty().First();

            // A missing or deleted parent ends the walk as false. Each recursion moves one level
            // up: for C under B under A, IsParentMeisai(A, C) checks B, then A, and returns true.
            // The walk assumes the parent links form no cycle.
            if (vmOyaInf == null) return false;

            // 再帰予約
            return IsParentMeisai(oyaInf, vmOyaInf);
        } 
    }
}
