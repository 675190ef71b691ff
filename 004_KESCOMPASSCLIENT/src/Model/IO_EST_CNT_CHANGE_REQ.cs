/*
 * Carries an IO number's estimate count change request. Only ESTIMATE_DATA_CNT is numeric;
 * ISEXECUTED and CNT are kept as text.
 */
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// IO番号ごとの見積データ件数（シミュレーション実施件数）の変更要求
    /// </summary>
    public class IO_EST_CNT_CHANGE_REQ
    {
        /// <summary>IO番号</summary>
        public string IO_BANGO { get; set; }

        /// <summary>見積データ件数</summary>
        public int ESTIMATE_DATA_CNT { get; set; }

        /// <summary>シミュレーション実施件数</summary>
        public string ISEXECUTED { get; set; }

        /// <summary>全件数</summary>
        public string CNT { get; set; }

        /// <summary>
        /// IO番号の見積データ件数を取得する。
        /// ServiceConstant に件数取得の窓口が無いため、サーバーには問い合わせず 0 件を返す。
        /// </summary>
        public static Task<int> GetF_Cnt_Est_By_Bango(string ioBango)
        {
            // Returns an already completed task, so awaiting callers resume at once and get 0 for
            // every ioBango, null included.
            return Task.FromResult(0);
        }
    }
}
