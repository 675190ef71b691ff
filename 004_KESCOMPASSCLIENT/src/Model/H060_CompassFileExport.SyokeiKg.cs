/*
 * Recomputes subtotal amounts on the export work rows in place. setSyokeiKg groups the sorted rows
 * by parent path, then walks each group and overwrites every total row with sums of the ordinary
 * rows above it. getKeiRank tells total rows apart and decides where each backward scan stops. The
 * rows must already be in output order, since the scan relies on position within each group.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 計行のレコード属性（計区分の順）。COMPASSファイル取込は属性区分3として読み、金額をそのまま取り込む。
        /// </summary>
        private const string RECORD_ZOKUSEI_KEI = "STD0123456789";

        /// <summary>
        /// 小計金額を設定する。
        /// 計行（レコード属性 S/T/D/0～9）ごとに、同じ親の同じ階層で、直前の同じか上位の計行より後の
        /// 通常行（レコード属性 M/K/Z、摘要行を除く）の金額1～4を合計して、計行の金額1～4にセットする。
        /// </summary>
        /// <param name="sortedList">出力順に並べた作業ワーク</param>
        private void setSyokeiKg(IEnumerable<DObjCompassFileWorkDT> sortedList)
        {
            // 同じ親（上位階層の番号が同じ）・同じ階層の行を出力順のまま取り出す
            var siblings = sortedList.GroupBy(x => string.Join(",",
                new int?[] { x.SOU_NO, x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.KAISO_NO7, x.KAISO_NO8,
                    x.KAISO_NO9, x.KAISO_NO10, x.KAISO_NO11, x.KAISO_NO12, x.KAISO_NO13, x.KAISO_NO14, x.KAISO_NO15, x.KAISO_NO16 }
                .Take(x.SOU_NO ?? 0)));

            // Key example: SOU_NO 3 with KAISO_NO1 5 and KAISO_NO2 7 gives "3,5,7". A null SOU_NO
            // gives an empty key, which puts all such rows in one group. GroupBy keeps rows in
            // their input order.
            foreach (var group in siblings)
            {
                var rows = group.Where(x => !x.Tekiyo_Gyo_Flg).ToList();
                for (int i = 0; i < rows.Count; i++)
                {
                    int keiRank = getKeiRank(rows[i].RECORDZOKUSEI);
                    if (keiRank < 0)
                    {
                        continue;
                    }

                    // Example: rows M(100), S, M(30), K(20), T give S = 100 and T = 150. T's scan
                    // passes over the lower-ranked S (rank 0 < 1) without adding it.
                    decimal kingaku1 = 0, kingaku2 = 0, kingaku3 = 0, kingaku4 = 0;
                    // 直前の同じか上位の計行まで遡って通常行を合計する
                    for (int j = i - 1; j >= 0 && getKeiRank(rows[j].RECORDZOKUSEI) < keiRank; j--)
                    {
                        if (rows[j].RECORDZOKUSEI == "M" || rows[j].RECORDZOKUSEI == "K" || rows[j].RECORDZOKUSEI == "Z")
                        {
                            kingaku1 += rows[j].KINGAKU_1 ?? 0;
                            kingaku2 += rows[j].KINGAKU_2 ?? 0;
                            kingaku3 += rows[j].KINGAKU_3 ?? 0;
                            kingaku4 += rows[j].KINGAKU_4 ?? 0;
                        }
                    }

                    // Null amounts count as 0, and the total is written even when nothing was
                    // summed, so a total row with no ordinary rows before it ends up 0.
                    rows[i].KINGAKU_1 = kingaku1;
                    rows[i].KINGAKU_2 = kingaku2;
                    rows[i].KINGAKU_3 = kingaku3;
                    rows[i].KINGAKU_4 = kingaku4;
                }
            }
        }

        /// <summary>
        /// 計行の順位（計区分の小さい順に0から）を返す。計行でない場合は-1。
        /// </summary>
        private static int getKeiRank(string recordZokusei)
        {
            // Empty, null or multi-character attributes are not total rows. A single character
            // outside the list also gives -1 through IndexOf.
            if (string.IsNullOrEmpty(recordZokusei) || recordZokusei.Length != 1)
            {
                return -1;
            }
            return RECORD_ZOKUSEI_KEI.IndexOf(recordZokusei[0]);
        }
    }
}
