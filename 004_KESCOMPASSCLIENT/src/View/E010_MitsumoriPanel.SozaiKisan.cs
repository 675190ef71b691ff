/*
 * Defines column-name constants, a settings holder, and a reader that finds a spreadsheet row by
 * the meisai number inside a key and returns that row's quantity for the configured
 * HIKAKU_MOTOTEI_KBN, plus a part-number check that hands off to a shared DALRIVO helper.
 */
using System.Linq;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積明細の列名（素材の数量・小数の基数）
    /// </summary>
    public static class ETMeisaiIf
    {
        /// <summary>素材数量の基数の列</summary>
        public const string DB_SOZAI_SURYO_KISAN = nameof(DB_SOZAI_SURYO_KISAN);

        /// <summary>素材小数の基数の列</summary>
        public const string DB_SOZAI_SHOSU_KISAN = nameof(DB_SOZAI_SHOSU_KISAN);
    }

    /// <summary>
    /// 一括作業の環境（比較する元・提と見積の基本の一覧）
    /// </summary>
    public class SetEnvironmentPrm
    {
        /// <summary>見積の基本の一覧</summary>
        public string MITSUMORI_KIHON_LIST { get; set; }

        /// <summary>比較する元・提の区分（文字列）</summary>
        public string HIKAKU_MOTOTEI_KBN { get; set; }
    }

    /// <summary>
    /// 下見積の素材数量の一括取得: スプレッドの明細行から、比較する元・提の数量を読む
    /// </summary>
    public class KSpreadGrid_SouledoutSagyoIkatsuService
    {
        public KSpreadGrid_SouledoutSagyoIkatsuService(SetEnvironmentPrm environment)
        {
            // The settings object is kept by reference, so later changes to HIKAKU_MOTOTEI_KBN
            // affect the next GetSuryo call.
            this.Environment = environment;
        }

        /// <summary>一括作業の環境</summary>
        public SetEnvironmentPrm Environment { get; }

        /// <summary>
        /// キー（"B{業者}Q{明細No}"）の明細の、比較する元・提の数量（行・数量が無い時はnull）
        /// </summary>
        public decimal? GetSuryo(string key, KSpreadGrid spread)
        {
            // For example, "B12Q345" gives q = 3, and the text after it, "345", parses to 345; the
            // first 'Q' is used, and a null key gives -1.
            int q = key == null ? -1 : key.IndexOf('Q');
            long meisaiNo;
            int mototei;
            // A key with no 'Q', a non-numeric suffix, or a HIKAKU_MOTOTEI_KBN that is not an
            // integer all return null before any row is read.
            if (q < 0 || !long.TryParse(key.Substring(q + 1), out meisaiNo) || !int.TryParse(this.Environment.HIKAKU_MOTOTEI_KBN, out mototei))
            {
                return null;
            }
            foreach (GrapeCity.Windows.SpreadGrid.Row row in spread.Rows)
            {
                var view = row.DataItem as VmMeisaiView;
                // Skips rows without a meisai view, header or detail map, and rows with another
                // meisai number.
                if (view == null || view.MeisaiKihon == null || view.MeisaiKihon.MEISAI_NO != meisaiNo || view.MeisaiDetail == null)
                {
                    continue;
                }
                var detail = view.MeisaiDetail.Values.FirstOrDefault(A => A != null && A.MOTO_TEI_KBN == mototei);
                // The first matching row decides the result, even when it has no detail of the
                // wanted kind, so later rows with the same number are never checked.
                return detail == null ? null : detail.MEISAI_SU;
            }
            return null;
        }
    }

    /// <summary>
    /// 品番の判定
    /// </summary>
    public static class KHinbanCommon
    {
        /// <summary>
        /// FJT（DALRIVO）の部材の品番か（品番の末尾が英字の物件コードと同じ判定）
        /// </summary>
        public static bool ExistsDALRIVO_EnodeBH(string hinbanCd)
        {
            // Builds a new helper instance on every call.
            return new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common().IsTeiBuken_DALRIVO(hinbanCd);
        }
    }
}
