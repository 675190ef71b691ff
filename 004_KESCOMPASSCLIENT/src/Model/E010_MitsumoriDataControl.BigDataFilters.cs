/*
 * Computes formula-driven values for estimate detail views, collects grid rows for the main view,
 * and defines small holder classes whose fields carry the state that predicates and view factories
 * need. setCalcurateValue_ForBigData fetches up to three operands through
 * getKeisanValFast_ForBigData. It fills them into a formula string, evaluates and rounds the
 * result, and writes it back through the cached setter. The split-range classes divide keyed items
 * into pages of SPLIT_ROW_COUNT. The Split* classes forward a parent detail and two display
 * numbers to the owner's view-creation methods. Every holder's fields must be set before its
 * methods are called.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力コントロールクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 項目の更新

        /// <summary>
        /// 計算処理を行う
        /// </summary>
        /// <param name="name"></param>
        /// <param name="vmView"></param>
        /// <param name="udtKeisan"></param>
        private void setCalcurateValue_ForBigData(string name, VmMeisaiView vmView, UdtMstKeisanPattern udtKeisan)
        {
            //事前にキャッシュ初期化
            EnsureAccessorCaches();
            // mkFormuraString yields a format string that is passed to string.Format with the
            // three operands as arguments 0, 1 and 2. A null decimal? is written as an empty
            // string.
            string str = mkFormuraString(udtKeisan);
            // Each operand is read from one source pair, a detail index and a column code. A null
            // result means the source is unset or holds no value.
            var sval1 = getKeisanValFast_ForBigData(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_1,
                    udtKeisan.KEISANMOTO_COLUMN_KBN_1);
            var sval2 = getKeisanValFast_ForBigData(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_2,
                    udtKeisan.KEISANMOTO_COLUMN_KBN_2);
            var sval3 = getKeisanValFast_ForBigData(vmView, udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3,
                    udtKeisan.KEISANMOTO_COLUMN_KBN_3);
            CalculationValue calculationValue = null;
            bool calculated = false;

            // Direct path: operands 1 and 2 must be present. Operand 3 is required only when a
            // third source detail index is configured.
            if (sval1.HasValue && sval2.HasValue)
            {
                if (!udtKeisan.KEISANMOTO_MOTO_TEI_KBN_3.HasValue || sval3.HasValue)
                {
                    calculationValue = this.calculateString(string.Format(str,
                        (object) sval1,
                        (object) sval2,
                        (object) sval3));
                    calculated = true;
                }
            }

            // Fallback path, used when the direct path did not run.
            if (!calculated)
            {
                // A formula with no '*' or '/' is treated as additive, so missing operands 1 and 2
                // become 0. For a format of "{0}+{1}" with sval1 = 5 and sval2 missing, this
                // yields "5+0" and the result 5. Operand 3 is never defaulted, and formulas with
                // products or quotients keep their missing operands empty.
                if (str.IndexOf('*') < 0 && str.IndexOf('/') < 0)
                {
                    if (!sval1.HasValue)
                        sval1 = new decimal?(0M);
                    if (!sval2.HasValue)
                        sval2 = new decimal?(0M);
                }

                // The expression is evaluated only if CheckCalcStringWithNum accepts it. Otherwise
                // calculationValue stays null and the target is cleared below.
                if (E010_MitsumoriCommon.CheckCalcStringWithNum(string.Format(str,
                        (object) sval1,
                        (object) sval2,
                        (object) sval3)))
                    calculationValue = this.calculateString(string.Format(str,
                        (object) sval1,
                        (object) sval2,
                        (object) sval3));
            }

            // When neither path produced a result, null is written to the target rather than
            // leaving the previous value in place.
            if (calculationValue == null)
            {
                // _vmViewSetters is looked up by the property name passed in. Its caches were
                // prepared by EnsureAccessorCaches at the top of this method.
                _vmViewSetters[name](vmView, default(decimal?));
                return;
            }

            // The result is passed through EffectiveDigit with 4 and ROUND_OFF before it is
            // stored.
            decimal? val3 = CommonUtility.EffectiveDigit(new decimal?(calculationValue.ToDecimal()), 4, CommonUtility.EFFECTIVE_TYPE.ROUND_OFF);
            _vmViewSetters[name](vmView, val3);
        }

        /// <summary>
        /// 計算元取得関数高速版
        /// </summary>
        /// <param name="vmView"></param>
        /// <param name="mototeiKBn"></param>
        /// <param name="colKbn"></param>
        /// <returns></returns>
        private decimal? getKeisanValFast_ForBigData(
            VmMeisaiView vmView,
            int? mototeiKBn,
            int? colKbn)
        {


            // With no column code there is no source, so null is returned without looking at the
            // detail index.
            if (!colKbn.HasValue)
                return null;

            //見積明細部品
            if (colKbn == 0 || colKbn >= 1 && colKbn <= 10 || colKbn == 18 || colKbn == 125)
            {
                // Codes 0, 1 to 10, 18 and 125 read from a detail entry, so they need a detail
                // index. A missing index gives null.
                if (!mototeiKBn.HasValue)
                    return null;

                // A missing or null entry in MeisaiDetail for that index yields null.
                if (!vmView.MeisaiDetail.TryGetValue(mototeiKBn.Value, out UdtIOMeisaiDetail detail) || detail == null)
                    return null;

                // If no detail getter is registered for the code, control falls through to the
                // final return null. The basic-part getters are not tried.
                if (_detailGetters.TryGetValue(colKbn.Value, out var getter1))
                    return getter1(detail);
            }
            //見積基本部品
            else
                if (_kihonGetters.TryGetValue(colKbn.Value, out var getter2))
                return getter2(vmView.MeisaiKihon);

            // Reached when a detail-code getter is missing, or when any other code has no entry in
            // _kihonGetters. For those other codes mototeiKBn is ignored and the value is read
            // from MeisaiKihon.
            return null;
        }
        #endregion

        #region 内訳のUdtObject
        /// <summary>
        /// Returns (grid row index, view model) pairs in grid order for rows whose Tag is a
        /// VmSpreadViewBase. The list is presized to the row count.
        /// </summary>
        public IList<KeyValuePair<int, VmSpreadViewBase>> GetBaseMainViewAll_Fast(KSpreadGrid kSpread, bool withNewRow, bool isUpper)
        {
            var listVmSpread = new List<KeyValuePair<int, VmSpreadViewBase>>(kSpread.Rows.Count);
            // The main row edaban is read once, before the loop, and is compared with every row
            // when isUpper is false.
            int? nullable1 = GetMainRowEdaban();
            foreach (Row row in kSpread.Rows)
            {
                VmSpreadViewBase tag = row.Tag as VmSpreadViewBase;
                // Rows of type "T" are always skipped. When withNewRow is false, the state test
                // passes only rows whose KanriRowState is "D". When it is true, state is not
                // checked.
                if (tag != null && (withNewRow || !(tag.KanriRowState != "D")) && !(tag.KanriRowType == "T"))
                {
                    if (!isUpper)
                    {
                        int? nullable2 = tag.KanriRowEdaban;
                        int? nullable3 = nullable1;
                        // Lifted equality applies: null matches null, so with no main edaban only
                        // rows with a null KanriRowEdaban are kept. A main edaban of 2 keeps only
                        // rows with edaban 2.
                        if (!(nullable2.GetValueOrDefault() == nullable3.GetValueOrDefault() && nullable2.HasValue == nullable3.HasValue))
                            continue;
                    }
                    // The key is row.Index, the row's position in kSpread.Rows, not a data key.
                    listVmSpread.Add(new KeyValuePair<int, VmSpreadViewBase>(row.Index, tag));
                }
            }
            return listVmSpread;
        }
        #endregion

        /// <summary>
        /// Returns true only for the pattern-detail record of the current PatternNo (null matching
        /// null) that maps the TEKIYO_NM field of UdtIOMeisaiTekiyo. It also requires
        /// COL_HIDDEN_FLG to be explicitly false; a null flag counts as not visible.
        /// </summary>
        private bool IsTekiyoNameColumnVisible1(UdtIOColumnPatternDetail A)
        {
            long? nullable1 = A.COLUMN_PATTERN_NO;
            long? patternNo = PatternNo;
            if (nullable1.GetValueOrDefault() == patternNo.GetValueOrDefault() && nullable1.HasValue == patternNo.HasValue && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM")
            {
                bool? nullable2 = A.COL_HIDDEN_FLG;
                return !nullable2.GetValueOrDefault() && nullable2.HasValue;
            }

            return false;
        }

        /// <summary>
        /// Selector returning COL_3_ID unchanged; the value can be null.
        /// </summary>
        private static int? GetCol3Id1(UdtIOColumnPatternDetail A)
        {
            return A.COL_3_ID;
        }

        /// <summary>
        /// Identity selector that returns its argument.
        /// </summary>
        private static UdtIOColumnPatternDetail SelectPatternDetail1(UdtIOColumnPatternDetail A)
        {
            return A;
        }

        /// <summary>
        /// Same test as IsTekiyoNameColumnVisible1, against the same PatternNo.
        /// </summary>
        private bool IsTekiyoNameColumnVisible2(UdtIOColumnPatternDetail A)
        {
            long? nullable1 = A.COLUMN_PATTERN_NO;
            long? patternNo = PatternNo;
            if (nullable1.GetValueOrDefault() == patternNo.GetValueOrDefault() && nullable1.HasValue == patternNo.HasValue && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM")
            {
                bool? nullable2 = A.COL_HIDDEN_FLG;
                return !nullable2.GetValueOrDefault() && nullable2.HasValue;
            }

            return false;
        }

        /// <summary>
        /// Same selector as GetCol3Id1.
        /// </summary>
        private static int? GetCol3Id2(UdtIOColumnPatternDetail A)
        {
            return A.COL_3_ID;
        }

        /// <summary>
        /// Same identity selector as SelectPatternDetail1.
        /// </summary>
        private static UdtIOColumnPatternDetail SelectPatternDetail2(UdtIOColumnPatternDetail A)
        {
            return A;
        }

        /// <summary>
        /// Holds the owner, the parent detail and a WsMeisaiData for child-detail queries. The
        /// caller sets these before IsChildOfOya or the dependent WithData classes use them.
        /// </summary>
        private sealed class ChildMeisaiFilterWithData
        {
            public E010_MitsumoriDataControl owner;

            public UdtIOMeisaiInf oyaMeisai;

            public WsMeisaiData wsData;

            /// <summary>
            /// A child matches when it is not marked deleted (UPDATE_CD "D") and both of its parent
            /// numbers equal the parent's numbers, with null matching null. For example, a parent
            /// with MEISAI_NO null and KARI_MEISAI_NO 7 matches a child whose OYA_MEISAI_NO is null
            /// and OYA_KARI_MEISAI_NO is 7.
            /// </summary>
            public bool IsChildOfOya(UdtIOMeisaiInf A)
            {
                if (!(A.UPDATE_CD == "D"))
                {
                    long? oYA_MEISAI_NO = A.OYA_MEISAI_NO;
                    long? mEISAI_NO = oyaMeisai.MEISAI_NO;
                    if (oYA_MEISAI_NO.GetValueOrDefault() == mEISAI_NO.GetValueOrDefault() && oYA_MEISAI_NO.HasValue == mEISAI_NO.HasValue)
                    {
                        long? oYA_KARI_MEISAI_NO = A.OYA_KARI_MEISAI_NO;
                        long? kARI_MEISAI_NO = oyaMeisai.KARI_MEISAI_NO;
                        return oYA_KARI_MEISAI_NO.GetValueOrDefault() == kARI_MEISAI_NO.GetValueOrDefault() && oYA_KARI_MEISAI_NO.HasValue == kARI_MEISAI_NO.HasValue;
                    }
                }

                return false;
            }
        }

        private sealed class ChildMeisaiSplitRangeWithData
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilterWithData parent;

            public int i;

            public bool IsInSplitRange(KeyValuePair<int, UdtIOMeisaiInf> A)
            {
                // Half-open page test: with SPLIT_ROW_COUNT 100 and i 2, keys 200 to 299 pass and
                // 300 does not. SPLIT_ROW_COUNT is read from the owner on each call, so changing
                // it moves every page boundary.
                return A.Key >= parent.owner.SPLIT_ROW_COUNT * i && A.Key < parent.owner.SPLIT_ROW_COUNT * (i + 1);
            }
        }

        /// <summary>
        /// Forwards to the owner's CreateMeisaiViewSplitBySingle with the parent detail, the first
        /// two dispNo entries and the parent's wsData. dispNo must hold at least two elements.
        /// </summary>
        private sealed class SplitBySingleWithData
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilterWithData parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.CreateMeisaiViewSplitBySingle(parent.oyaMeisai, dispNo[0], dispNo[1], parent.wsData);
            }
        }

        /// <summary>
        /// Same forwarding shape as SplitBySingleWithData, but calls CreateMeisaiViewSplitByTekiyo.
        /// </summary>
        private sealed class SplitByTekiyoWithData
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilterWithData parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.CreateMeisaiViewSplitByTekiyo(parent.oyaMeisai, dispNo[0], dispNo[1], parent.wsData);
            }
        }

        /// <summary>
        /// Same forwarding shape as SplitBySingleWithData, but calls CreateMeisaiViewSplitByMulti.
        /// </summary>
        private sealed class SplitByMultiWithData
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilterWithData parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.CreateMeisaiViewSplitByMulti(parent.oyaMeisai, dispNo[0], dispNo[1], parent.wsData);
            }
        }

        /// <summary>
        /// Same forwarding shape as SplitBySingleWithData, but calls CreateMeisaiViewSplitByTwoRec.
        /// </summary>
        private sealed class SplitByTwoRecWithData
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilterWithData parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.CreateMeisaiViewSplitByTwoRec(parent.oyaMeisai, dispNo[0], dispNo[1], parent.wsData);
            }
        }

        /// <summary>
        /// Page test for uchiwake entries, using the same half-open SPLIT_ROW_COUNT range as the
        /// detail page classes. Here the owner is held directly rather than through a parent.
        /// </summary>
        private sealed class UchiwakeSplitRange
        {
            public int i;
            public E010_MitsumoriDataControl owner;

            public bool IsInSplitRange(KeyValuePair<int, UdtIOUchiwakeInf> A)
            {
                return A.Key >= owner.SPLIT_ROW_COUNT * i && A.Key < owner.SPLIT_ROW_COUNT * (i + 1);
            }
        }

        /// <summary>
        /// Same child test as ChildMeisaiFilterWithData, without a WsMeisaiData. Its Split classes
        /// call the lower-case createMeisaiView methods, which take no data argument.
        /// </summary>
        private sealed class ChildMeisaiFilter
        {
            public E010_MitsumoriDataControl owner;

            public UdtIOMeisaiInf oyaMeisai;

            public bool IsChildOfOya(UdtIOMeisaiInf A)
            {
                if (!(A.UPDATE_CD == "D"))
                {
                    long? oYA_MEISAI_NO = A.OYA_MEISAI_NO;
                    long? mEISAI_NO = oyaMeisai.MEISAI_NO;
                    if (oYA_MEISAI_NO.GetValueOrDefault() == mEISAI_NO.GetValueOrDefault() && oYA_MEISAI_NO.HasValue == mEISAI_NO.HasValue)
                    {
                        long? oYA_KARI_MEISAI_NO = A.OYA_KARI_MEISAI_NO;
                        long? kARI_MEISAI_NO = oyaMeisai.KARI_MEISAI_NO;
                        return oYA_KARI_MEISAI_NO.GetValueOrDefault() == kARI_MEISAI_NO.GetValueOrDefault() && oYA_KARI_MEISAI_NO.HasValue == kARI_MEISAI_NO.HasValue;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Page test reading SPLIT_ROW_COUNT through the parent filter's owner.
        /// </summary>
        private sealed class ChildMeisaiSplitRange
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilter parent;

            public int i;

            public bool IsInSplitRange(KeyValuePair<int, UdtIOMeisaiInf> A)
            {
                return A.Key >= parent.owner.SPLIT_ROW_COUNT * i && A.Key < parent.owner.SPLIT_ROW_COUNT * (i + 1);
            }
        }

        /// <summary>
        /// Forwards the parent detail, dispNo[0] and dispNo[1] to createMeisaiViewSplitBySingle;
        /// dispNo needs two elements.
        /// </summary>
        private sealed class SplitBySingle
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilter parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitBySingle(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        /// <summary>
        /// Same as SplitBySingle, but calls createMeisaiViewSplitByTekiyo.
        /// </summary>
        private sealed class SplitByTekiyo
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilter parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitByTekiyo(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        /// <summary>
        /// Same as SplitBySingle, but calls createMeisaiViewSplitByMulti.
        /// </summary>
        private sealed class SplitByMulti
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilter parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitByMulti(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        /// <summary>
        /// Same as SplitBySingle, but calls createMeisaiViewSplitByTwoRec.
        /// </summary>
        private sealed class SplitByTwoRec
        {
            public E010_MitsumoriDataControl.ChildMeisaiFilter parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitByTwoRec(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        /// <summary>
        /// Page test over detail numbers keyed by position. Only the key is checked, so a null
        /// number does not affect the result.
        /// </summary>
        private sealed class MeisaiNoSplitRange
        {
            public int i;
            public E010_MitsumoriDataControl owner;

            public bool IsInSplitRange(KeyValuePair<int, long?> A)
            {
                return A.Key >= owner.SPLIT_ROW_COUNT * i && A.Key < owner.SPLIT_ROW_COUNT * (i + 1);
            }
        }

        /// <summary>
        /// Holds only the parent detail and the owner. The Oya* range and split classes use it
        /// where no child filter is needed.
        /// </summary>
        private sealed class OyaMeisaiContext
        {
            public UdtIOMeisaiInf oyaMeisai;
            public E010_MitsumoriDataControl owner;
        }

        /// <summary>
        /// Page test reading SPLIT_ROW_COUNT through the context's owner.
        /// </summary>
        private sealed class OyaMeisaiNoSplitRange
        {
            public OyaMeisaiContext parent;

            public int i;

            public bool IsInSplitRange(KeyValuePair<int, long?> A)
            {
                return A.Key >= parent.owner.SPLIT_ROW_COUNT * i && A.Key < parent.owner.SPLIT_ROW_COUNT * (i + 1);
            }
        }

        /// <summary>
        /// Oya* split classes forward the context's parent detail and dispNo[0] and dispNo[1] to
        /// the owner's lower-case createMeisaiView methods, one per split kind.
        /// </summary>
        private sealed class OyaSplitBySingle
        {
            public E010_MitsumoriDataControl.OyaMeisaiContext parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitBySingle(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        private sealed class OyaSplitByTekiyo
        {
            public E010_MitsumoriDataControl.OyaMeisaiContext parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitByTekiyo(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        private sealed class OyaSplitByMulti
        {
            public E010_MitsumoriDataControl.OyaMeisaiContext parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitByMulti(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        private sealed class OyaSplitByTwoRec
        {
            public E010_MitsumoriDataControl.OyaMeisaiContext parent;

            public int[] dispNo;

            public IEnumerable<VmMeisaiView> CreateViews()
            {
                return parent.owner.createMeisaiViewSplitByTwoRec(parent.oyaMeisai, dispNo[0], dispNo[1]);
            }
        }

        /// <summary>
        /// Holds the bounds and target of a tekiyo range among uchiwake rows. All fields must be
        /// set before any predicate runs, because udtTekiyo and rowMain are dereferenced directly.
        /// </summary>
        private sealed class UchiwakeTekiyoRangeFilter
        {
            /// <summary>
            /// Index into UchiwakeDetail and UchiwakeTekiyo, used for every row read.
            /// </summary>
            public int mototeiKbn;
            public int? edaban;
            /// <summary>
            /// Pair of the main row's index (Idx) and its detail (Detail); Idx is the lower bound
            /// of the range.
            /// </summary>
            public abu<int, UdtIOUchiwakeDetail> rowMain;
            /// <summary>
            /// Row index of the tekiyo row, used as the inclusive upper bound.
            /// </summary>
            public int idxTek;
            public UdtIOUchiwakeTekiyo udtTekiyo;
            public UchiwakeTekiyoRangeFilter()
            {
            }
            /// <summary>
            /// Matches rows that are not "T" and have the same edaban and the same UCHIWAKE_NO and
            /// KARI_UCHIWAKE_NO as udtTekiyo, with null matching null.
            /// </summary>
            public bool IsSameUchiwakeRow(KeyValuePair<int, VmUchiwakeView> A)
            {
                if (A.Value.KanriRowType != "T")
                {
                    int? kanriRowEdaban = A.Value.KanriRowEdaban;
                    int? nullable = edaban;
                    if (kanriRowEdaban.GetValueOrDefault() == nullable.GetValueOrDefault() && kanriRowEdaban.HasValue == nullable.HasValue)
                    {
                        long? uchiwakeNO1 = A.Value.UchiwakeKihon.UCHIWAKE_NO;
                        long? uchiwakeNO2 = udtTekiyo.UCHIWAKE_NO;
                        if (uchiwakeNO1.GetValueOrDefault() == uchiwakeNO2.GetValueOrDefault() && uchiwakeNO1.HasValue == uchiwakeNO2.HasValue)
                        {
                            long? kariUchiwakeNo1 = A.Value.UchiwakeKihon.KARI_UCHIWAKE_NO;
                            long? kariUchiwakeNo2 = udtTekiyo.KARI_UCHIWAKE_NO;
                            return kariUchiwakeNo1.GetValueOrDefault() == kariUchiwakeNo2.GetValueOrDefault() && kariUchiwakeNo1.HasValue == kariUchiwakeNo2.HasValue;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Pairs the row key with that row's detail at mototeiKbn.
            /// </summary>
            public abu<int, UdtIOUchiwakeDetail> ToDetailRow(KeyValuePair<int, VmUchiwakeView> A)
            {
                return new abu<int, UdtIOUchiwakeDetail>(A.Key, A.Value.UchiwakeDetail[mototeiKbn]);
            }

            /// <summary>
            /// Compares the row's tekiyo at mototeiKbn with udtTekiyo using ==.
            /// </summary>
            public bool HasSameTekiyo(KeyValuePair<int, VmUchiwakeView> A)
            {
                return A.Value.UchiwakeTekiyo[mototeiKbn] == udtTekiyo;
            }

            public bool IsInTekiyoRange(KeyValuePair<int, VmUchiwakeView> A)
            {
                // Inclusive at both ends: with Idx 5 and idxTek 8, rows 5, 6, 7 and 8 pass.
                return A.Key >= rowMain.Idx && A.Key <= idxTek;
            }

            public UdtIOUchiwakeTekiyo GetTekiyo(KeyValuePair<int, VmUchiwakeView> A)
            {
                return A.Value.UchiwakeTekiyo[mototeiKbn];
            }
        }

        /// <summary>
        /// Variant of the range filter for adjustment rows. idxChosei is an offset added to
        /// rowMain.Idx to find the start of the range.
        /// </summary>
        private sealed class UchiwakeTekiyoChoseiFilter
        {
            public int mototeiKbn;
            public int? edaban;
            public abu<int, UdtIOUchiwakeDetail> rowMain;
            public int idxTek;
            public UdtIOUchiwakeTekiyo udtTekiyo;

            public int idxChosei;
            
            public UchiwakeTekiyoChoseiFilter()
            {
            }

            public bool IsSameUchiwakeRow(KeyValuePair<int, VmUchiwakeView> A)
            {
                if (A.Value.KanriRowType != "T")
                {
                    int? kanriRowEdaban = A.Value.KanriRowEdaban;
                    int? nullable = edaban;
                    if (kanriRowEdaban.GetValueOrDefault() == nullable.GetValueOrDefault() && kanriRowEdaban.HasValue == nullable.HasValue)
                    {
                        long? uchiwakeNO1 = A.Value.UchiwakeKihon.UCHIWAKE_NO;
                        long? uchiwakeNO2 = udtTekiyo.UCHIWAKE_NO;
                        if (uchiwakeNO1.GetValueOrDefault() == uchiwakeNO2.GetValueOrDefault() && uchiwakeNO1.HasValue == uchiwakeNO2.HasValue)
                        {
                            long? kariUchiwakeNo1 = A.Value.UchiwakeKihon.KARI_UCHIWAKE_NO;
                            long? kariUchiwakeNo2 = udtTekiyo.KARI_UCHIWAKE_NO;
                            return kariUchiwakeNo1.GetValueOrDefault() == kariUchiwakeNo2.GetValueOrDefault() && kariUchiwakeNo1.HasValue == kariUchiwakeNo2.HasValue;
                        }
                    }
                }
                return false;
            }

            public abu<int, UdtIOUchiwakeDetail> ToDetailRow(KeyValuePair<int, VmUchiwakeView> A)
            {
                return new abu<int, UdtIOUchiwakeDetail>(A.Key, A.Value.UchiwakeDetail[mototeiKbn]);
            }

            public bool HasSameTekiyo(KeyValuePair<int, VmUchiwakeView> A)
            {
                return A.Value.UchiwakeTekiyo[mototeiKbn] == udtTekiyo;
            }

            /// <summary>
            /// The tekiyo row itself always passes. Any other row passes only if its tekiyo at
            /// mototeiKbn has an UPDATE_CD other than "N", and its KanriNo equals UCHIWAKE_NO, or
            /// KARI_UCHIWAKE_NO when UCHIWAKE_NO is null. With UCHIWAKE_NO null and
            /// KARI_UCHIWAKE_NO 12, rows with KanriNo 12 are selected.
            /// </summary>
            public bool IsTekiyoTarget(KeyValuePair<int, VmUchiwakeView> A)
            {
                if (A.Key != idxTek)
                {
                    if (A.Value.UchiwakeTekiyo[mototeiKbn].UPDATE_CD != "N")
                    {
                        long? kanriNo = A.Value.KanriNo;
                        long? nullable = udtTekiyo.UCHIWAKE_NO;
                        long? nullable2 = ((!nullable.HasValue) ? udtTekiyo.KARI_UCHIWAKE_NO : udtTekiyo.UCHIWAKE_NO);
                        return kanriNo.GetValueOrDefault() == nullable2.GetValueOrDefault() && kanriNo.HasValue == nullable2.HasValue;
                    }
                    return false;
                }
                return true;
            }

            public UdtIOUchiwakeTekiyo GetTekiyo(KeyValuePair<int, VmUchiwakeView> A)
            {
                return A.Value.UchiwakeTekiyo[mototeiKbn];
            }

            /// <summary>
            /// Compares a tekiyo's numbers with the main row's detail rather than with udtTekiyo;
            /// null matches null.
            /// </summary>
            public bool IsSameUchiwakeAsMain(UdtIOUchiwakeTekiyo A)
            {
                long? uchiwakeNO1 = A.UCHIWAKE_NO;
                long? uchiwakeNO2 = rowMain.Detail.UCHIWAKE_NO;
                if (uchiwakeNO1.GetValueOrDefault() == uchiwakeNO2.GetValueOrDefault() && uchiwakeNO1.HasValue == uchiwakeNO2.HasValue)
                {
                    long? kariUchiwakeNo1 = A.KARI_UCHIWAKE_NO;
                    long? kariUchiwakeNo2 = rowMain.Detail.KARI_UCHIWAKE_NO;
                    return kariUchiwakeNo1.GetValueOrDefault() == kariUchiwakeNo2.GetValueOrDefault() && kariUchiwakeNo1.HasValue == kariUchiwakeNo2.HasValue;
                }
                return false;
            }
            
            public bool IsInChoseiRange(KeyValuePair<int, VmUchiwakeView> A)
            {
                // The range starts idxChosei rows after the main row: Idx 10, idxChosei 2 and
                // idxTek 15 pass rows 12 to 15. If the start is past idxTek, nothing passes.
                return A.Key >= rowMain.Idx + idxChosei && A.Key <= idxTek;
            }
            

            /// <summary>
            /// Same read as GetTekiyo, the tekiyo at mototeiKbn.
            /// </summary>
            public UdtIOUchiwakeTekiyo GetTekiyoInRange(KeyValuePair<int, VmUchiwakeView> A)
            {
                return A.Value.UchiwakeTekiyo[mototeiKbn];
            }
        }

        private sealed partial class MeisaiTekiyoRangeFilter
        {
            /// <summary>
            /// Detail-side counterpart of UchiwakeTekiyoRangeFilter, matching on MEISAI_NO and
            /// KARI_MEISAI_NO; mototeiKbn indexes MeisaiDetail and MeisaiTekiyo.
            /// </summary>
            public int mototeiKbn;
            public int? edaban;
            public abu<int, UdtIOMeisaiDetail> rowMain;
            public int idxTek;
            public UdtIOMeisaiTekiyo udtTekiyo;
            public MeisaiTekiyoRangeFilter()
            {
            }
            /// <summary>
            /// Same row test as the uchiwake version, comparing MeisaiKihon numbers and edaban
            /// against udtTekiyo and edaban.
            /// </summary>
            public bool IsSameMeisaiRow(KeyValuePair<int, VmMeisaiView> A)
            {
                if (A.Value.KanriRowType != "T")
                {
                    int? kanriRowEdaban = A.Value.KanriRowEdaban;
                    int? nullable = edaban;
                    if (kanriRowEdaban.GetValueOrDefault() == nullable.GetValueOrDefault() && kanriRowEdaban.HasValue == nullable.HasValue)
                    {
                        long? meisaiNO1 = A.Value.MeisaiKihon.MEISAI_NO;
                        long? meisaiNO2 = udtTekiyo.MEISAI_NO;
                        if (meisaiNO1.GetValueOrDefault() == meisaiNO2.GetValueOrDefault() && meisaiNO1.HasValue == meisaiNO2.HasValue)
                        {
                            long? kariMeisaiNO1 = A.Value.MeisaiKihon.KARI_MEISAI_NO;
                            long? kariMeisaiNO2 = udtTekiyo.KARI_MEISAI_NO;
                            return kariMeisaiNO1.GetValueOrDefault() == kariMeisaiNO2.GetValueOrDefault() && kariMeisaiNO1.HasValue == kariMeisaiNO2.HasValue;
                        }
                    }
                }
                return false;
            }

            public abu<int, UdtIOMeisaiDetail> ToDetailRow(KeyValuePair<int, VmMeisaiView> A)
            {
                return new abu<int, UdtIOMeisaiDetail>(A.Key, A.Value.MeisaiDetail[mototeiKbn]);
            }

            public bool HasSameTekiyo(KeyValuePair<int, VmMeisaiView> A)
            {
                return A.Value.MeisaiTekiyo[mototeiKbn] == udtTekiyo;
            }

            public bool IsInTekiyoRange(KeyValuePair<int, VmMeisaiView> A)
            {
                // Inclusive range from the main row index to idxTek.
                return A.Key >= rowMain.Idx && A.Key <= idxTek;
            }
        }
    }
}
