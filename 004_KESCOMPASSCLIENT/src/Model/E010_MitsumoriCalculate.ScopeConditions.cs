/*
 * Holds the filter conditions the estimate calculation uses to pick breakdown rows, breakdown
 * details and line items. Each condition is a small nested class: the caller fills in its public
 * fields, then its bool methods test one element at a time. Breakdown-level tests keep rows with
 * UCHIWAKE_ZOKUSEI_KBN 0 and UPDATE_CD other than "D", split by KEISAN_KEIHI_KBN 101 or 102 and by
 * DISP_NO before or after an anchor row. Detail-level tests add a DISP_NO window, a matching
 * MOTO_TEI_KBN and exclusion of HAIJO_FLG and SHOHIZEI_FLG rows. MeisaiKingakuScope writes a
 * computed amount back through a setter the caller supplies.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳の抽出条件（現場管理費）
        /// </summary>
        private sealed partial class UchiwakeScope
        {
            /// <summary>
            /// Keeps KEISAN_KEIHI_KBN 101 or 102 rows placed strictly before udtInf. With
            /// udtInf.DISP_NO 5, a qualifying row at DISP_NO 3 passes and one at DISP_NO 5 does
            /// not. udtInf must be set before this runs.
            /// </summary>
            public bool IsKeihiBefore(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && (A.KEISAN_KEIHI_KBN == 101 || A.KEISAN_KEIHI_KBN == 102)
                    && A.DISP_NO < udtInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }
        }

        /// <summary>
        /// Pairs a UchiwakeScope with one detail so the filter can read both the scope's DISP_NO
        /// bounds and the detail's MOTO_TEI_KBN. Both fields must be assigned before IsTargetDetail
        /// runs, or it throws a NullReferenceException.
        /// </summary>
        private sealed class UchiwakeDetailScope
        {
            public UchiwakeScope scope;
            public UdtIOUchiwakeDetail udtDetail;

            public UchiwakeDetailScope()
            {
            }

            public bool IsTargetDetail(ff<UdtIOUchiwakeDetail, UdtIOUchiwakeInf> a)
            {
                // The DISP_NO window is open at both ends: with minDispNo 2 and
                // udtGenbaKanri.DISP_NO 8, only rows 3 to 7 pass. If minDispNo is null, the lifted
                // > comparison is false, so no row passes.
                return a.B.UPDATE_CD != "D"
                    && a.B.DISP_NO > scope.minDispNo
                    && a.B.DISP_NO < scope.udtGenbaKanri.DISP_NO
                    && a.B.UCHIWAKE_ZOKUSEI_KBN == 0
                    && a.A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                    && a.A.HAIJO_FLG == false
                    && a.B.SHOHIZEI_FLG == false;
            }
        }

        /// <summary>
        /// 内訳の抽出条件（小計）
        /// </summary>
        private sealed class ShokeihiScope
        {
            public UdtIOUchiwakeInf udtShokeihi;
            /// <summary>
            /// Lower DISP_NO bound read by ShokeihiDetailScope. A null value makes that filter
            /// reject every row.
            /// </summary>
            public int? minDispNo;
            public E010_MitsumoriCalculate owner;
            public UdtIOUchiwakeInf udtInf;

            public ShokeihiScope()
            {
            }

            /// <summary>
            /// IsShokeihiAfter and IsShokeihiBefore differ only in direction. A row whose DISP_NO
            /// equals udtInf.DISP_NO matches neither, so udtInf itself is left out of both results.
            /// </summary>
            public bool IsShokeihiAfter(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && A.KEISAN_KEIHI_KBN == 102
                    && A.DISP_NO > udtInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }

            public bool IsShokeihiBefore(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && A.KEISAN_KEIHI_KBN == 102
                    && A.DISP_NO < udtInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }
        }

        /// <summary>
        /// Same shape as UchiwakeDetailScope, but its window ends just before the udtShokeihi row
        /// of the attached ShokeihiScope.
        /// </summary>
        private sealed class ShokeihiDetailScope
        {
            public ShokeihiScope scope;
            public UdtIOUchiwakeDetail udtDetail;

            public ShokeihiDetailScope()
            {
            }

            public bool IsTargetDetail(ff<UdtIOUchiwakeDetail, UdtIOUchiwakeInf> a)
            {
                return a.B.UPDATE_CD != "D"
                    && a.B.DISP_NO > scope.minDispNo
                    && a.B.DISP_NO < scope.udtShokeihi.DISP_NO
                    && a.B.UCHIWAKE_ZOKUSEI_KBN == 0
                    && a.A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                    && a.A.HAIJO_FLG == false
                    && a.B.SHOHIZEI_FLG == false;
            }
        }

        /// <summary>
        /// 内訳の抽出条件（現場管理費・小計）
        /// </summary>
        private sealed class GenbaKanriScope
        {
            /// <summary>
            /// udtInf anchors the After checks, while genbaKanriInf and shokeihiInf anchor the
            /// Before checks and the detail lookups. Each must be set before any method that reads
            /// it.
            /// </summary>
            public UdtIOUchiwakeInf udtInf;
            public UdtIOUchiwakeInf genbaKanriInf;
            public UdtIOUchiwakeInf shokeihiInf;
            public int? minDispNo;
            public E010_MitsumoriCalculate owner;
            public UdtIOUchiwakeDetail udtDetail;

            public GenbaKanriScope()
            {
            }

            public bool IsGenbaKanriAfter(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && A.KEISAN_KEIHI_KBN == 101
                    && A.DISP_NO > udtInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }

            public bool IsShokeihiAfter(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && A.KEISAN_KEIHI_KBN == 102
                    && A.DISP_NO > udtInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }

            /// <summary>
            /// Unlike IsShokeihiBeforeShokeihi, this accepts both 101 and 102 rows, and it is
            /// bounded by genbaKanriInf rather than udtInf.
            /// </summary>
            public bool IsKeihiBeforeGenbaKanri(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && (A.KEISAN_KEIHI_KBN == 101 || A.KEISAN_KEIHI_KBN == 102)
                    && A.DISP_NO < genbaKanriInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }

            public bool IsDetailBeforeGenbaKanri(ff<UdtIOUchiwakeDetail, UdtIOUchiwakeInf> a)
            {
                return a.B.UPDATE_CD != "D"
                    && a.B.DISP_NO > minDispNo
                    && a.B.DISP_NO < genbaKanriInf.DISP_NO
                    && a.B.UCHIWAKE_ZOKUSEI_KBN == 0
                    && a.A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                    && a.A.HAIJO_FLG == false
                    && a.B.SHOHIZEI_FLG == false;
            }

            /// <summary>
            /// Selects the details that belong to genbaKanriInf by requiring both UCHIWAKE_NO and
            /// KARI_UCHIWAKE_NO to match.
            /// </summary>
            public bool IsGenbaKanriDetail(UdtIOUchiwakeDetail A)
            {
                return A.UCHIWAKE_NO == genbaKanriInf.UCHIWAKE_NO
                    && A.KARI_UCHIWAKE_NO == genbaKanriInf.KARI_UCHIWAKE_NO;
            }

            public bool IsShokeihiBeforeShokeihi(UdtIOUchiwakeInf A)
            {
                return A.UCHIWAKE_ZOKUSEI_KBN == 0
                    && A.KEISAN_KEIHI_KBN == 102
                    && A.DISP_NO < shokeihiInf.DISP_NO
                    && A.UPDATE_CD != "D";
            }

            /// <summary>
            /// Uses the same window rule as IsDetailBeforeGenbaKanri but ends just before
            /// shokeihiInf. Both share minDispNo, so the two windows start at the same point.
            /// </summary>
            public bool IsDetailBeforeShokeihi(ff<UdtIOUchiwakeDetail, UdtIOUchiwakeInf> a)
            {
                return a.B.UPDATE_CD != "D"
                    && a.B.DISP_NO > minDispNo
                    && a.B.DISP_NO < shokeihiInf.DISP_NO
                    && a.B.UCHIWAKE_ZOKUSEI_KBN == 0
                    && a.A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                    && a.A.HAIJO_FLG == false
                    && a.B.SHOHIZEI_FLG == false;
            }

            public bool IsShokeihiDetail(UdtIOUchiwakeDetail A)
            {
                return A.UCHIWAKE_NO == shokeihiInf.UCHIWAKE_NO
                    && A.KARI_UCHIWAKE_NO == shokeihiInf.KARI_UCHIWAKE_NO;
            }
        }

        /// <summary>
        /// 明細の抽出条件
        /// </summary>
        private sealed class MeisaiScope
        {
            public E010_MitsumoriCalculate owner;
            /// <summary>
            /// The current line detail; KaisoHasuScope compares its MOTO_TEI_KBN against each
            /// candidate row.
            /// </summary>
            public UdtIOMeisaiDetail udtDetail;

            public MeisaiScope()
            {
            }
        }

        private sealed class KaisoHasuScope
        {
            public MeisaiScope scope;
            public UdtKaisoHasuB kaisoHasu;

            public KaisoHasuScope()
            {
            }

            /// <summary>
            /// Picks the automatically created kind-4 line item whose MEISHO_CD and TEKIYO_CD equal
            /// those of kaisoHasu. UPDATE_CD must differ from "D" on both the btcb.A and btcb.B
            /// sides. Rows with OYA_MEISAI_NO or OYA_KARI_MEISAI_NO set are rejected, so only rows
            /// without a parent match. The third type argument of the element is not examined.
            /// </summary>
            public bool IsKaisoHasuRow(ro<ff<UdtIOMeisaiDetail, UdtIOMeisaiInf>, UdtIOUchiwakeKeihiInf> a)
            {
                return a.btcb.A.MOTO_TEI_KBN == scope.udtDetail.MOTO_TEI_KBN
                    && a.btcb.A.UPDATE_CD != "D"
                    && a.btcb.B.MEISAI_ZOKUSEI_KBN == 0
                    && a.btcb.B.MEISAI_SHUBETSU_KBN == 4
                    && a.btcb.B.JIDO_SAKUSEI_FLG == true
                    && a.btcb.B.MEISHO_CD == kaisoHasu.MEISHO_CD
                    && a.btcb.B.TEKIYO_CD == kaisoHasu.TEKIYO_CD
                    && a.btcb.B.OYA_MEISAI_NO == null
                    && a.btcb.B.OYA_KARI_MEISAI_NO == null
                    && a.btcb.B.UPDATE_CD != "D";
            }
        }

        private sealed class KeihiDataScope
        {
            public KaisoHasuScope kaisoHasuScope;
            public MeisaiScope meisaiScope;
            public rp<UdtIOMeisaiDetail, UdtIOMeisaiInf, UdtIOUchiwakeKeihiInf> data;

            public KeihiDataScope()
            {
            }

            /// <summary>
            /// Complements IsKaisoHasuRow: kind-4 rows with JIDO_SAKUSEI_FLG true are excluded
            /// here, so no row satisfies both predicates. MOTO_TEI_KBN is compared against
            /// data.Detail, so data must be set first.
            /// </summary>
            public bool IsTargetMeisai(ff<UdtIOMeisaiDetail, UdtIOMeisaiInf> a)
            {
                return a.B.MEISAI_ZOKUSEI_KBN == 0
                    && !(a.B.MEISAI_SHUBETSU_KBN == 4 && a.B.JIDO_SAKUSEI_FLG == true)
                    && a.B.OYA_MEISAI_NO == null
                    && a.B.OYA_KARI_MEISAI_NO == null
                    && a.B.UPDATE_CD != "D"
                    && a.A.MOTO_TEI_KBN == data.Detail.MOTO_TEI_KBN
                    && a.A.HAIJO_FLG != true;
            }
        }

        /// <summary>
        /// 明細金額の計算
        /// </summary>
        private sealed class MeisaiKingakuScope
        {
            public UdtReadMeisaiAll item;
            public Action<object, string, decimal?> setValue;
            public E010_MitsumoriCalculate owner;

            public MeisaiKingakuScope()
            {
            }

            /// <summary>
            /// Computes a value from MEISAI_TN_1, MEISAI_SU_1 and HASU_CHOSEI_CD through
            /// owner.decMultiplication. It hands that value to setValue together with a property
            /// name taken from a lambda over item.MEISAI_KG_1, so the write goes through the
            /// caller's setter instead of a direct assignment. item, owner and setValue must all be
            /// set before the call.
            /// </summary>
            public void SetMeisaiKingaku()
            {
                decimal? value = owner.decMultiplication(item.MEISAI_TN_1, item.MEISAI_SU_1, item.HASU_CHOSEI_CD);
                string propertyName = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName<decimal?>(() => item.MEISAI_KG_1);
                setValue(item, propertyName, value);
            }
        }

        /// <summary>
        /// 行が変更された時のハンドラ
        /// </summary>
        public delegate void ChangeKaragyoHandler(object sender, E010_ChangeKaragyoEventArgs e);
        /// <summary>
        /// 値が変更された時のハンドラ
        /// </summary>
        public delegate void ChangeValueHandler(object sender, E010_ChangeValueEventArgs e);
    }
}
