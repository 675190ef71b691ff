/*
 * Derives the gross margin rate of the parent breakdown from OyaUchiwakeDetail, which both methods
 * read: rows with MOTO_TEI_KBN 1 sum into tei, rows with 0 into moto, and a missing UCHIWAKE_KG
 * counts as 0.
 */
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算クラス（粗利率）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 親の内訳の粗利率（%）: 提の合計から元の合計を引いた額の、提の合計に対する率（提の合計が 0 の時は 0）
        /// </summary>
        /// <param name="header">ヘッダー</param>
        /// <param name="tree">選択ノード</param>
        /// <param name="canInputTankaDegit">単価に小数を入力できるか（できない時は粗利の円未満を切り捨てる）</param>
        public decimal GetTotalArariRitsu(E010_MitsumoriHeader header, UdtReadBeshiOyaTreeRet tree, bool canInputTankaDegit)
        {
            // A null OyaUchiwakeDetail acts as empty, so both sums are 0 and the tei guard below
            // returns 0.
            var details = (this.OyaUchiwakeDetail ?? Enumerable.Empty<UdtIOUchiwakeDetail>()).ToList();
            decimal moto = details.Where(A => A.MOTO_TEI_KBN == 0).Sum(A => A.UCHIWAKE_KG ?? 0);
            decimal tei = details.Where(A => A.MOTO_TEI_KBN == 1).Sum(A => A.UCHIWAKE_KG ?? 0);
            // Example: tei 1000 and moto 749.5 give 250.5, which is cut to 250 when decimals are
            // not allowed, so the rate is 25 instead of 25.05.
            decimal arari = canInputTankaDegit ? tei - moto : decimal.Truncate(tei - moto);
            return tei == 0 ? 0 : arari / tei * 100;
        }

        /// <summary>
        /// 粗利率の基になる、親の内訳の提の合計
        /// </summary>
        /// <param name="tree">選択ノード</param>
        public decimal GetTotalMenseki(UdtReadBeshiOyaTreeRet tree)
        {
            return (this.OyaUchiwakeDetail ?? Enumerable.Empty<UdtIOUchiwakeDetail>()).Where(A => A.MOTO_TEI_KBN == 1).Sum(A => A.UCHIWAKE_KG ?? 0);
        }
    }
}
