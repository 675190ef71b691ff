/*
 * Converts one spreadsheet row's combined attribute/total selector into the separate attribute
 * code and KEI_KBN fields of that row's basic record, then calls SetMeishoByZokusei on that
 * record. Only VmUchiwakeView and VmMeisaiView rows are handled, and each uses its own selector
 * numbering. Selectors 4 and 5 also copy the first segment of the property-level NAIBUKEI_NM or
 * GAIBUKEI_NM into the row's first detail entry and first name segment. Several KEI_KBN values
 * depend on whether the running App's OptionCode is garretia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// A null row, or a row of any other type, fails both type checks and leaves everything
        /// unchanged. A handled row is always passed to SetMeishoByZokusei after its switch, even
        /// when its selector matches no case.
        /// </summary>
        public void SetZokuseiKbnToInf(VmSpreadViewBase vwRow)
        {
            // The same MEISHO_MOJISU_KBN value is passed to SplitString for both names, so the
            // inner and outer names are split by the same rule.
            int sep = (int)this.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
            IList<string> naibukeiSplit = CommonUtility.SplitString(BukenSetei.NAIBUKEI_NM, sep);
            // Only the first segment of each split is kept. It stays null when SplitString returns
            // an empty list, and cases 4 and 5 then write that null into the row. Both names are
            // split on every call, even when the selector is not 4 or 5.
            string naibukei = null;
            if (naibukeiSplit.Count > 0) { naibukei = naibukeiSplit[0]; }
            IList<string> gaibukeiSplit = CommonUtility.SplitString(BukenSetei.GAIBUKEI_NM, sep);
            string gaibukei = null;
            if (gaibukeiSplit.Count > 0) { gaibukei = gaibukeiSplit[0]; }

            if (vwRow is VmUchiwakeView)
            {
                var vw = vwRow as VmUchiwakeView;
                // Selectors 1 and 2 map directly to attribute 1 and 2. Selectors 3–7 and 10–19
                // give attribute 3 with a KEI_KBN, 8 gives attribute 4, and 0 and 9 give attribute
                // 0. Any other value leaves the three fields unchanged. Every listed case resets
                // SHOHIZEI_FLG, and only case 9 sets it to true.
                switch (vw.UchiwakeZokuseiKeiKbn)
                {
                    case 1:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 1;
                        vw.UchiwakeKihon.KEI_KBN = null;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 2:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 2;
                        vw.UchiwakeKihon.KEI_KBN = null;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 3:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        // Under the garretia option this case gives KEI_KBN 1; otherwise it gives
                        // 2.
                        vw.UchiwakeKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 1 : 2;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 4:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        // KEI_KBN is 1 here whatever the option is, and the row's displayed name
                        // is replaced by the inner name.
                        vw.UchiwakeKihon.KEI_KBN = 1;
                        // Only the first detail entry and the first name segment are overwritten.
                        // When UchiwakeDetail is null or empty, neither is touched, and the name
                        // segment is also skipped when UchiwakeName is empty.
                        if (vw.UchiwakeDetail != null && vw.UchiwakeDetail.Count() > 0)
                        {
                            var uchiwakeDetail = vw.UchiwakeDetail.First();
                            uchiwakeDetail.Value.UCHIWAKE_NM = naibukei;
                            if (vw.UchiwakeName.Count > 0)
                            {
                                vw.UchiwakeName[0].SplitValue = naibukei;
                            }
                        }
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 5:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        // The same as case 4, except that the outer name is copied instead of the
                        // inner one.
                        vw.UchiwakeKihon.KEI_KBN = 1;
                        if (vw.UchiwakeDetail != null && vw.UchiwakeDetail.Count() > 0)
                        {
                            var uchiwakeDetail = vw.UchiwakeDetail.First();
                            uchiwakeDetail.Value.UCHIWAKE_NM = gaibukei;
                            if (vw.UchiwakeName.Count > 0)
                            {
                                vw.UchiwakeName[0].SplitValue = gaibukei;
                            }
                        }
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;


                    case 6:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        // For selectors 6, 7, 10 and 11, the option swaps the KEI_KBN numbering.
                        // For example, selector 6 gives 2 under garretia and 4 otherwise, and
                        // selector 10 gives 4 under garretia and 1 otherwise. Without garretia,
                        // selector 10 therefore gets the same KEI_KBN 1 as cases 4 and 5, but no
                        // name is copied.
                        vw.UchiwakeKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 2 : 4;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 7:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 3 : 5;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 10:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 4 : 1;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 11:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 5 : 3;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    // From here through selector 19, KEI_KBN is the selector minus 6 regardless of
                    // option. For example, selector 15 gives KEI_KBN 9.
                    case 12:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 6;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 13:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 7;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 14:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 8;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 15:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 9;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 16:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 10;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 17:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 11;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 18:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 12;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 19:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 3;
                        vw.UchiwakeKihon.KEI_KBN = 13;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;

                    // Selector 0 clears the attribute and KEI_KBN back to 0 and null.
                    case 0:
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 0;
                        vw.UchiwakeKihon.KEI_KBN = null;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 8:
                        // Selector 8 is the only case that produces attribute 4. It carries no
                        // KEI_KBN.
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 4;
                        vw.UchiwakeKihon.KEI_KBN = null;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = false;
                        break;
                    case 9:
                        // This gives the same attribute and KEI_KBN as selector 0 and differs only
                        // in SHOHIZEI_FLG being true.
                        vw.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN = 0;
                        vw.UchiwakeKihon.KEI_KBN = null;
                        vw.UchiwakeKihon.SHOHIZEI_FLG = true;
                        break;
                }
                // This runs after the switch has finished, so SetMeishoByZokusei sees the updated
                // UCHIWAKE_ZOKUSEI_KBN and KEI_KBN.
                this.SetMeishoByZokusei(vw.UchiwakeKihon);
            }
            else if (vwRow is VmMeisaiView)
            {
                var vw = vwRow as VmMeisaiView;
                // Detail rows use a numbering shifted from breakdown rows. Selector 9 here matches
                // breakdown selector 10, and selectors 9–18 here match breakdown selectors 10–19.
                // There is no tax-flag case, and SHOHIZEI_FLG is never written. Unlisted
                // selectors, such as 19, leave MEISAI_ZOKUSEI_KBN and KEI_KBN unchanged.
                switch (vw.MeisaiZokuseiKeiKbn)
                {
                    case 1:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 1;
                        vw.MeisaiKihon.KEI_KBN = null;
                        break;
                    case 2:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 2;
                        vw.MeisaiKihon.KEI_KBN = null;
                        break;
                    case 3:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        // Under the garretia option this case gives KEI_KBN 1; otherwise it gives
                        // 2, the same as breakdown selector 3.
                        vw.MeisaiKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 1 : 2;
                        break;
                    case 4:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        // As in the breakdown branch, this case fixes KEI_KBN to 1 and writes the
                        // inner name. The write goes to the first MeisaiDetail entry and the first
                        // MeisaiName segment, and only when those collections have elements.
                        vw.MeisaiKihon.KEI_KBN = 1;
                        if (vw.MeisaiDetail != null && vw.MeisaiDetail.Count() > 0)
                        {
                            var meisaiDetail = vw.MeisaiDetail.First();
                            meisaiDetail.Value.MEISAI_NM = naibukei;
                            if (vw.MeisaiName.Count > 0)
                            {
                                vw.MeisaiName[0].SplitValue = naibukei;
                            }
                        }
                        break;
                    case 5:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        // The outer-name counterpart of case 4, also with KEI_KBN fixed to 1.
                        vw.MeisaiKihon.KEI_KBN = 1;
                        if (vw.MeisaiDetail != null && vw.MeisaiDetail.Count() > 0)
                        {
                            var meisaiDetail = vw.MeisaiDetail.First();
                            meisaiDetail.Value.MEISAI_NM = gaibukei;
                            if (vw.MeisaiName.Count > 0)
                            {
                                vw.MeisaiName[0].SplitValue = gaibukei;
                            }
                        }
                        break;
                    case 6:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 2 : 4;
                        break;
                    case 7:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 3 : 5;
                        break;
                    case 9:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        // This plays the role of breakdown selector 10. It gives KEI_KBN 4 under
                        // garretia and 1 otherwise, and it copies no name.
                        vw.MeisaiKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 4 : 1;
                        break;
                    case 10:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        // It gives KEI_KBN 5 under garretia and 3 otherwise.
                        vw.MeisaiKihon.KEI_KBN = (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia) ? 5 : 3;
                        break;
                    case 11:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        // From here through selector 18, KEI_KBN is the selector minus 5
                        // regardless of option. For example, selector 14 gives KEI_KBN 9.
                        vw.MeisaiKihon.KEI_KBN = 6;
                        break;
                    case 12:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 7;
                        break;
                    case 13:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 8;
                        break;
                    case 14:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 9;
                        break;
                    case 15:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 10;
                        break;
                    case 16:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 11;
                        break;
                    case 17:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 12;
                        break;
                    case 18:
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 3;
                        vw.MeisaiKihon.KEI_KBN = 13;
                        break;

                    case 8:
                        // Selector 8 keeps the same meaning as in breakdown rows, giving attribute
                        // 4 with no KEI_KBN.
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 4;
                        vw.MeisaiKihon.KEI_KBN = null;
                        break;
                    case 0:
                        // Selector 0 clears the attribute and KEI_KBN back to 0 and null.
                        vw.MeisaiKihon.MEISAI_ZOKUSEI_KBN = 0;
                        vw.MeisaiKihon.KEI_KBN = null;
                        break;
                }
                // This runs after the switch, so SetMeishoByZokusei sees the updated detail
                // attribute code and KEI_KBN.
                this.SetMeishoByZokusei(vw.MeisaiKihon);
            }
        }
    }
}
