/*
 * Groups one 内訳 record's parts (info, detail lists, expense, labour, tekiyo and DALRIVO note) and
 * derives two views from them. GetUchiwakeNo picks the record's number from UchiwakeInf, falling
 * back to the provisional number. GetVmData builds a search-result row from only the info, detail
 * and tekiyo parts. Both methods depend on UchiwakeInf: when it is null, neither of them has a
 * number to report.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 内訳Rec
    /// </summary>
    public partial class DObjUchiwakeRec
    {
        /// <summary>
        /// 内訳DETAIL
        /// </summary>
        public UdtIOUchiwakeDetail UCHIWAKE_DETAIL { get; set; }

        /// <summary>
        /// 内訳区分
        /// </summary>
        public string UCHIWAKE_KBN { get; set; }

        /// <summary>
        /// 内訳DALRIVO備考
        /// </summary>
        public UdtIOUchiwakeDALRIVOBiko UchiwakeDALRIVOBiko { get; set; }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail { get; set; }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        public UdtIOUchiwakeInf UchiwakeInf { get; set; }

        /// <summary>
        /// 内訳経費Inf
        /// </summary>
        public IEnumerable<UdtIOUchiwakeKeihiInf> UchiwakeKeihiInf { get; set; }

        /// <summary>
        /// 内訳労務Inf
        /// </summary>
        public IEnumerable<UdtIOUchiwakeRomuInf> UchiwakeRomuInf { get; set; }

        /// <summary>
        /// 内訳摘要
        /// </summary>
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyo { get; set; }

        /// <summary>
        /// 内訳の管理番号（内訳No、無い時は仮内訳No）を返します。
        /// </summary>
        public long? GetUchiwakeNo()
        {
            // A record with no info part has neither number, so null is returned instead of
            // dereferencing it.
            if (this.UchiwakeInf == null)
            {
                return null;
            }
            // Example: UCHIWAKE_NO 5 with KARI_UCHIWAKE_NO 900 gives 5. UCHIWAKE_NO null with
            // KARI_UCHIWAKE_NO 900 gives 900. Both null gives null.
            return this.UchiwakeInf.UCHIWAKE_NO.HasValue ? this.UchiwakeInf.UCHIWAKE_NO : this.UchiwakeInf.KARI_UCHIWAKE_NO;
        }

        /// <summary>
        /// 内訳書検索結果の行 (内訳情報・内訳詳細・摘要) にします。
        /// </summary>
        public VmUchiwakeSearchRet GetVmData()
        {
            // The sequences are copied into an array and a list here, so the row does not depend
            // on later enumeration of the source sequences. The row's UCHIWAKE_NO takes only
            // UCHIWAKE_NO, without the provisional fallback that GetUchiwakeNo uses. Expense,
            // labour, DALRIVO note and UCHIWAKE_DETAIL are not carried into the row.
            return new VmUchiwakeSearchRet
            {
                BUKEN_NO = this.UchiwakeInf?.BUKEN_NO,
                UCHIWAKE_NO = (int?)this.UchiwakeInf?.UCHIWAKE_NO,
                UchiwakeInf = this.UchiwakeInf,
                UchiwakeDetail = this.UchiwakeDetail?.ToArray(),
                UchiwakeTekiyo = this.UchiwakeTekiyo?.ToList(),
            };
        }
    }
}
