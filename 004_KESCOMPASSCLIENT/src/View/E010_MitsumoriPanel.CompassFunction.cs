/*
 * Gives the COMPASS functions and the draft-estimate operations access to redrawing, edit control
 * and the draft's material unit prices. Both price methods go through setShizaiTanka, which copies
 * a matching detail's MEISAI_TN into the draft's GYOSHA_TN and marks changed rows for update.
 * allSetShizaiTanka fills only empty prices; ChangeShizaiTanka overwrites every one that differs.
 */
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 再表示・編集モード・下見積の資材単価（COMPASS機能と下見積の操作が使う）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>見積パネルの編集の制御</summary>
        public E010_MitsumoriPanelControl PmMitCtrl
        {
            // A new control object is created on every read, so it carries no state from one use
            // to the next.
            get { return new E010_MitsumoriPanelControl(this); }
        }

        /// <summary>
        /// 明細のスプレッドの行を空にする
        /// </summary>
        public void ClearMeisaiSpread()
        {
            if (this.MeisaiView != null)
            {
                this.MeisaiView.Clear();
            }
        }

        /// <summary>
        /// スプレッドを作り直す（列と行を描き直す）
        /// </summary>
        public void KRetryBuildSpread()
        {
            this.RefreshSpread();
        }

        /// <summary>
        /// 下見積の明細詳細の業者単価が空のものに、見積の明細の単価を入れる（初回の資材単価の取得）
        /// </summary>
        private Task<bool> allSetShizaiTanka()
        {
            // The work runs synchronously; its result is wrapped in a completed task.
            return Task.FromResult(this.setShizaiTanka(false));
        }

        /// <summary>
        /// 下見積の明細詳細の業者単価を、見積の明細の単価に合わせ直す
        /// </summary>
        public Task<bool> ChangeShizaiTanka()
        {
            return Task.FromResult(this.setShizaiTanka(true));
        }

        private bool setShizaiTanka(bool overwrite)
        {
            // If any of the four objects or lists is missing, false is returned and nothing is
            // changed.
            if (this.ShitaMitControl == null || this.ShitaMitControl.GyoshaMeisaiDetailList == null || this.MeisaiData == null || this.MeisaiData.MeisaiDetailList == null)
            {
                return false;
            }
            // Without overwrite, only draft rows whose price is still null are taken.
            foreach (var gyosha in this.ShitaMitControl.GyoshaMeisaiDetailList.Where(A => overwrite || A.GYOSHA_TN == null))
            {
                // Rows match on both MEISAI_NO and KARI_MEISAI_NO. A detail without a price is
                // never chosen, so a null never replaces a price.
                var meisai = this.MeisaiData.MeisaiDetailList.FirstOrDefault(A => A.MEISAI_NO == gyosha.MEISAI_NO && A.KARI_MEISAI_NO == gyosha.KARI_MEISAI_NO && A.MEISAI_TN != null);
                // Equal prices are skipped, so those rows keep their update code.
                if (meisai == null || gyosha.GYOSHA_TN == meisai.MEISAI_TN)
                {
                    continue;
                }
                gyosha.GYOSHA_TN = meisai.MEISAI_TN;
                // A row marked "I" stays a new row; any other code becomes "U".
                if (gyosha.UPDATE_CD != "I")
                {
                    gyosha.UPDATE_CD = "U";
                }
            }
            return true;
        }
    }
}
