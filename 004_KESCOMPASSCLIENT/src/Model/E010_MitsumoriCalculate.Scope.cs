/*
 * Declares small holder types for the extraction-condition code. One is a scope record holding a
 * breakdown, its lower display-number bound and the site-management breakdown; the others are
 * generic holders that group two or three values. The holders only store what their constructors
 * receive.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算（抽出条件クラスが使う組とその範囲）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 内訳の抽出条件（現場管理費）の対象と範囲
        /// </summary>
        private sealed partial class UchiwakeScope
        {
            /// <summary>対象の内訳</summary>
            public UdtIOUchiwakeInf udtInf;
            /// <summary>範囲の下限の表示No（この表示Noより後）</summary>
            public int? minDispNo;
            /// <summary>現場管理費の内訳</summary>
            public UdtIOUchiwakeInf udtGenbaKanri;
        }

        /// <summary>詳細と基本の組</summary>
        private sealed class ff<TA, TB>
        {
            public TA A;
            public TB B;

            /// <summary>
            /// The fields stay public and writable, so A and B can be reassigned after
            /// construction.
            /// </summary>
            public ff(TA a, TB b)
            {
                this.A = a;
                this.B = b;
            }
        }

        /// <summary>明細の組と経費の組</summary>
        private sealed class ro<TPair, TKeihi>
        {
            public TPair btcb;
            public TKeihi Uke;

            public ro(TPair btcb, TKeihi uke)
            {
                this.btcb = btcb;
                this.Uke = uke;
            }
        }

        /// <summary>明細詳細・明細・親経費の組</summary>
        private sealed class rp<TDetail, TMeisai, TKeihi>
        {
            public TDetail Detail;
            public TMeisai Meisai;
            public TKeihi OyaKeihi;

            /// <summary>
            /// The arguments are stored in the same order as the fields: Detail, Meisai, OyaKeihi.
            /// </summary>
            public rp(TDetail detail, TMeisai meisai, TKeihi oyaKeihi)
            {
                this.Detail = detail;
                this.Meisai = meisai;
                this.OyaKeihi = oyaKeihi;
            }
        }
    }
}
