/*
 * Sums amounts for a folder line on the estimate-input screen's active panel and writes them into
 * the folder's own detail rows, with one total per original/submitted division. A caller first
 * runs one of the two calculations, which replaces the shared totals, then calls the write step.
 * The write step copies those totals into the folder's details and marks them changed. Without a
 * prior calculation it writes 0.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// フォルダ明細の金額を、その下の明細の金額の合計にする（元・提ごと）
    /// </summary>
    public class MeisaiAddUp
    {
        private readonly E010_010_InputMitsumori win;
        private readonly UdtIOMeisaiInf folder;
        /// <summary>
        /// Totals keyed by original/submitted division; each calculation replaces the whole
        /// dictionary, so only the latest results are written.
        /// </summary>
        private Dictionary<int?, decimal> totals = new Dictionary<int?, decimal>();

        public MeisaiAddUp(E010_010_InputMitsumori win, UdtIOMeisaiInf folder)
        {
            this.win = win;
            this.folder = folder;
        }

        /// <summary>
        /// 下の明細の金額を元・提ごとに積算する（下の明細が無い時は false）
        /// </summary>
        public Task<bool> CalSekisan()
        {
            var data = this.win.ActivePanel == null ? null : this.win.ActivePanel.MeisaiData;
            if (data == null || data.MeisaiList == null || data.MeisaiDetailList == null)
            {
                return Task.FromResult(false);
            }
            // Children are undeleted lines whose OYA_MEISAI_NO matches the folder's MEISAI_NO, or
            // whose OYA_KARI_MEISAI_NO matches its KARI_MEISAI_NO. A null number on the folder
            // disables that side of the match.
            var children = data.MeisaiList
                .Where(A => A.UPDATE_CD != "D" && ((this.folder.MEISAI_NO != null && A.OYA_MEISAI_NO == this.folder.MEISAI_NO)
                    || (this.folder.KARI_MEISAI_NO != null && A.OYA_KARI_MEISAI_NO == this.folder.KARI_MEISAI_NO)))
                .ToList();
            if (children.Count == 0)
            {
                return Task.FromResult(false);
            }
            // Only undeleted details of those children count, matched on both numbers, and a null
            // amount counts as 0. For example, two children with original amounts 100 and 250 give
            // an original total of 350.
            this.totals = data.MeisaiDetailList
                .Where(D => D.UPDATE_CD != "D" && children.Any(C => C.MEISAI_NO == D.MEISAI_NO && C.KARI_MEISAI_NO == D.KARI_MEISAI_NO))
                .GroupBy(D => D.MOTO_TEI_KBN)
                .ToDictionary(G => G.Key, G => G.Sum(D => D.MEISAI_KG ?? 0));
            return Task.FromResult(true);
        }

        /// <summary>
        /// 明細の数量と単価から金額を元・提ごとに出す（数量と単価のそろった詳細が無い時は false）
        /// </summary>
        public Task<bool> CalSuryo()
        {
            var data = this.win.ActivePanel == null ? null : this.win.ActivePanel.MeisaiData;
            if (data == null || data.MeisaiDetailList == null)
            {
                return Task.FromResult(false);
            }
            // Uses the folder's own undeleted details, skipping any without a quantity or unit
            // price, and sums quantity times price per division, e.g. 3 at 1200 gives 3600.
            this.totals = data.MeisaiDetailList
                .Where(D => D.UPDATE_CD != "D" && D.MEISAI_NO == this.folder.MEISAI_NO && D.KARI_MEISAI_NO == this.folder.KARI_MEISAI_NO
                    && D.MEISAI_SU != null && D.MEISAI_TN != null)
                .GroupBy(D => D.MOTO_TEI_KBN)
                .ToDictionary(G => G.Key, G => G.Sum(D => D.MEISAI_SU.Value * D.MEISAI_TN.Value));
            // The result is false when no detail qualified; the totals are still replaced by the
            // empty dictionary.
            return Task.FromResult(this.totals.Count > 0);
        }

        /// <summary>
        /// 出した金額を明細の詳細（元・提）に入れる（入れる詳細が無い時は false）
        /// </summary>
        /// <param name="fromSuryo">数量と単価から出した金額か（どちらでも入れ方は同じ）</param>
        public Task<bool> setMeisaiKingakuAsync(bool fromSuryo)
        {
            return this.setMeisaiKingakuAsync();
        }

        /// <summary>
        /// 積算した金額をフォルダ明細の詳細（元・提）に入れる（入れる詳細が無い時は false）
        /// </summary>
        public Task<bool> setMeisaiKingakuAsync()
        {
            var data = this.win.ActivePanel == null ? null : this.win.ActivePanel.MeisaiData;
            if (data == null || data.MeisaiDetailList == null)
            {
                return Task.FromResult(false);
            }
            var details = data.MeisaiDetailList.Where(D => D.MEISAI_NO == this.folder.MEISAI_NO && D.KARI_MEISAI_NO == this.folder.KARI_MEISAI_NO).ToList();
            if (details.Count == 0)
            {
                return Task.FromResult(false);
            }
            foreach (var detail in details)
            {
                decimal total;
                // A division with no computed total gets 0, so a previous amount is cleared rather
                // than kept.
                detail.MEISAI_KG = this.totals.TryGetValue(detail.MOTO_TEI_KBN, out total) ? total : 0;
                // Rows marked "I" keep that mark; every other row is marked "U".
                if (detail.UPDATE_CD != "I")
                {
                    detail.UPDATE_CD = "U";
                }
            }
            return Task.FromResult(true);
        }
    }
}
