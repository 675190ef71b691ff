/*
 * Reads the mode from the shared UdtBukenInf and counts simulation progress over the MeisaiView
 * rows of type "M".
 */
namespace K_ESCOMPASS_CLIENT.Model {
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using System.Linq;

    public partial class E010_ShitaMitsumoriControl {
        /// <summary>
        /// 下見積種別の値「3」（下見積モード3）
        /// </summary>
        private const string SHITAMITSUMORISHUBETSU_MODE3 = "3";

        /// <summary>
        /// 下見積モード3か（物件の下見積種別が 3）
        /// </summary>
        public bool IsMode3 {
            // False when UdtBukenInf is null; the kind is compared as the string "3".
            get { return this.UdtBukenInf != null && this.UdtBukenInf.SHITAMITSUMORISHUBETSU == SHITAMITSUMORISHUBETSU_MODE3; }
        }

        /// <summary>
        /// 自社の下見積業者情報（業者採用の取消で査定を戻す業者）
        /// </summary>
        public UdtShitamitsumoriGyoshaInf UdtShitamitsumoriGyoshaInf { get; set; }

        /// <summary>
        /// シミュレーション件数（CNT：明細行数、ISEXECUTED：採用業者が決まった明細行数）
        /// </summary>
        /// <returns>件数</returns>
        public UdtSimulationIOCount CalcSimulationCount() {
            // A null MeisaiView counts as no rows, giving "0" and "0".
            var rows = this.MeisaiView == null
                ? Enumerable.Empty<VmShitaMitsumoriMeisaiView>()
                : this.MeisaiView.Where(A => A.KanriRowType == "M");

            // Both counts are strings; five "M" rows, two of them with SAIYOGYOSHA_KBN set, give
            // CNT "5" and ISEXECUTED "2".
            return new UdtSimulationIOCount() {
                CNT = rows.Count().ToString(),
                ISEXECUTED = rows.Count(A => A.HikakuMotoInf != null && A.HikakuMotoInf.SAIYOGYOSHA_KBN.HasValue).ToString(),
            };
        }
    }
}
