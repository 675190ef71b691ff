/*
 * Estimates totals after a discount and gives a default ledger. KaisanKagakuGamen spreads one
 * discount amount over the totals for each kind, in proportion to each total. It returns new
 * entries and leaves the input as it is. GetDefaultLedger returns the ledger the caller holds, or
 * a new empty one.
 */
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（値引きの概算・既定の台帳）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 値引き後の概算: 値引金額（無い時は運用の値引金額）を元・提の合計の比で割り振って引く
        /// </summary>
        /// <param name="nebikiKgUnyou">運用の値引金額</param>
        /// <param name="nebikiBiGentan">値引きの端数の単位（無い時は割り振ったまま）</param>
        /// <param name="nebikiKg">値引金額</param>
        /// <param name="kaisoChageflg">階層を変えた後か</param>
        /// <param name="data">元・提ごとの合計</param>
        public E010_NebikiDataSet KaisanKagakuGamen(decimal? nebikiKgUnyou, decimal? nebikiBiGentan, decimal? nebikiKg, bool kaisoChageflg, E010_NebikiDataSet data)
        {
            var ret = new E010_NebikiDataSet();
            // The entered discount comes first, then the standard one, then zero.
            decimal nebiki = nebikiKg ?? nebikiKgUnyou ?? 0;
            decimal total = data.BukenTmpDatas.Sum(A => A.GOKEI ?? 0);
            foreach (var tmp in data.BukenTmpDatas)
            {
                decimal gokei = tmp.GOKEI ?? 0;
                // Example: a discount of 100 over totals of 2000 and 1000 gives shares of 66.66…
                // and 33.33…. With a unit of 10 these are floored to 60 and 30, giving 1940 and
                // 970, and the remaining 10 is not spread. A grand total of zero means no
                // discount.
                decimal share = total == 0 ? 0 : nebiki * gokei / total;
                if (nebikiBiGentan.HasValue && nebikiBiGentan.Value > 0)
                {
                    share = decimal.Floor(share / nebikiBiGentan.Value) * nebikiBiGentan.Value;
                }
                ret.BukenTmpDatas.Add(new E010_NebikiBukenTmpData { MOTOTEIKBN = tmp.MOTOTEIKBN, GOKEI = gokei - share });
            }
            return ret;
        }

        /// <summary>
        /// 既定の台帳: 既に持っている台帳、無い時は新しい台帳（サーバーに台帳の窓口は無い）
        /// </summary>
        /// <param name="current">持っている台帳</param>
        /// <param name="tree">選択ノード</param>
        public object GetDefaultLedger(object current, UdtReadBeshiOyaTreeRet tree)
        {
            // current is returned unchanged when it is non-null.
            return current ?? new UdtREgetDefaultLedgerRet();
        }
    }
}
