/*
 * Recomputes the amount on the detail entries of total rows from the ordinary rows listed above
 * them, for both the uchiwake list (UchiwakeCalc) and the meisai list (MeisaiCalc). Each
 * tateKeisanByDetail overload finds the nearest earlier total row of the same kind, sums the
 * matching detail amounts of the zokusei-0 rows between that row and the current one, passes the
 * sum to reverseTanka and then stores it. TateKeisanAllUchiwake and TateKeisanAllMeisai pass every
 * undeleted row of zokusei 3 or 4 to TateKeisanByAll in ascending DISP_NO order. While they run,
 * isNotChangeValueEventFlg is held true, and the KeisanTarget fields are pushed to the panel when
 * it shows the matching list.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using UserDataType = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 内訳・明細計算Modelクラス
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>内訳：受入項目の単価修正</summary>
        /// <param name="udtKeiInf">欄外項目</param>
        /// <param name="udtKeiDetail">受入要素</param>
        /// <param name="keiZokusei">要素区分</param>
        private void tateKeisanByDetail(UserDataType.UdtIOUchiwakeInf udtKeiInf, UserDataType.UdtIOUchiwakeDetail udtKeiDetail, int? keiZokusei)
        {
            // Lower bound of the summed range; it stays 0 when no earlier total row exists, so
            // every row above the current one is then included.
            int? minDispNo = 0;
            // Zokusei 4 rows match any earlier zokusei-4 row; other kinds only match an earlier
            // row whose KEI_KBN is at least their own.
            bool isSankoKei = keiZokusei == 4;

            // 三行計の場合は、欄外を先に算出する
            UserDataType.UdtIOUchiwakeInf kei = UchiwakeCalc.UchiwakeList.Where(A => A.UCHIWAKE_ZOKUSEI_KBN == keiZokusei && ((!isSankoKei && A.KEI_KBN >= udtKeiInf.KEI_KBN) || isSankoKei) && A.DISP_NO < udtKeiInf.DISP_NO && A.UPDATE_CD != "D").OrderByDescending(A => A.DISP_NO).FirstOrDefault();
            if (kei != null)
            {
                // 自分が計算している三行計以下の要素の場合は、計算を行わない
                if (kei.DISP_NO > udtKeiInf.DISP_NO && ((!isSankoKei && kei.KEI_KBN >= udtKeiInf.KEI_KBN) || isSankoKei))
                {
                    return;
                }

                // Rows at or above the previous total row are already covered by it. For example,
                // with a previous total at DISP_NO 4 and this row at 9, only rows 5 to 8 are
                // summed.
                minDispNo = kei.DISP_NO;
            }

            // The search above runs even when there is no detail entry, but with none nothing is
            // summed or written.
            if (udtKeiDetail == null)
            {
                return;
            }

            // Only undeleted, non-excluded entries with a non-zero amount and the same
            // MOTO_TEI_KBN as the target entry contribute.
            UserDataType.UdtIOUchiwakeDetail[] keiDetailList = UchiwakeCalc.UchiwakeDetailList.Where(A => A.UPDATE_CD != "D" && A.MOTO_TEI_KBN == udtKeiDetail.MOTO_TEI_KBN && A.HAIJO_FLG != true && (A.UCHIWAKE_KG != null && A.UCHIWAKE_KG != 0)).ToArray();

            // Only plain rows (zokusei 0) strictly between the bounds are summed, so nested total
            // rows are not counted twice.
            UserDataType.UdtIOUchiwakeInf[] infList =
                UchiwakeCalc.UchiwakeList.Where(A =>
                A.UPDATE_CD != "D"
                && A.DISP_NO > minDispNo
                && A.DISP_NO < udtKeiInf.DISP_NO
                && (A.UCHIWAKE_ZOKUSEI_KBN == 0)).ToArray();

            // Each detail entry is paired with every range row having the same UCHIWAKE_NO and
            // KARI_UCHIWAKE_NO; entries with no such row add nothing.
            decimal sum = keiDetailList.SelectMany(
                A => infList.Where(C => C.UCHIWAKE_NO == A.UCHIWAKE_NO && C.KARI_UCHIWAKE_NO == A.KARI_UCHIWAKE_NO),
                (A, B) => new { A, B }).Where(
                a => a.B != null).Sum(A => (A.A.UCHIWAKE_KG ?? 0));

            // reverseTanka runs before the assignment below, so the entry still holds its previous
            // amount while the new sum is passed in.
            reverseTanka(udtKeiInf, udtKeiDetail, sum);

            udtKeiDetail.UCHIWAKE_KG = sum;
        }

        /// <summary>明細：受入項目の単価修正</summary>
        /// <param name="udtKeiInf">欄外項目</param>
        /// <param name="udtKeiDetail">受入要素</param>
        /// <param name="keiZokusei">要素区分</param>
        private void tateKeisanByDetail(UserDataType.UdtIOMeisaiInf udtKeiInf, UserDataType.UdtIOMeisaiDetail udtKeiDetail, int? keiZokusei)
        {
            int? minDispNo = 0;
            bool isSankoKei = keiZokusei == 4;

            // Unlike the uchiwake version, the search and the summed range are limited to rows
            // sharing the same OYA_MEISAI_NO and OYA_KARI_MEISAI_NO parent.
            UserDataType.UdtIOMeisaiInf kei = MeisaiCalc.MeisaiList.Where(A => A.MEISAI_ZOKUSEI_KBN == keiZokusei && ((!isSankoKei && A.KEI_KBN >= udtKeiInf.KEI_KBN) || isSankoKei) && A.OYA_MEISAI_NO == udtKeiInf.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == udtKeiInf.OYA_KARI_MEISAI_NO && A.DISP_NO < udtKeiInf.DISP_NO && A.UPDATE_CD != "D").OrderByDescending(A => A.DISP_NO).FirstOrDefault();
            if (kei != null)
            {
                // 自分が計算している三行計以下の要素の場合は、計算を行わない
                if (kei.DISP_NO > udtKeiInf.DISP_NO && ((!isSankoKei && kei.KEI_KBN >= udtKeiInf.KEI_KBN) || isSankoKei))
                {
                    return;
                }

                minDispNo = kei.DISP_NO;
            }

            if (udtKeiDetail == null)
            {
                return;
            }

            UserDataType.UdtIOMeisaiDetail[] keiDetailList = MeisaiCalc.MeisaiDetailList.Where(A => A.UPDATE_CD != "D" && A.MOTO_TEI_KBN == udtKeiDetail.MOTO_TEI_KBN && A.HAIJO_FLG != true && (A.MEISAI_KG != null && A.MEISAI_KG != 0)).ToArray();

            UserDataType.UdtIOMeisaiInf[] infList = MeisaiCalc.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == udtKeiInf.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == udtKeiInf.OYA_KARI_MEISAI_NO && A.DISP_NO > minDispNo && A.DISP_NO < udtKeiInf.DISP_NO && A.MEISAI_ZOKUSEI_KBN == 0).ToArray();

            decimal sum = keiDetailList.SelectMany(A => infList.Where(C => C.MEISAI_NO == A.MEISAI_NO && C.KARI_MEISAI_NO == A.KARI_MEISAI_NO), (A, B) => new { A, B }).Where(a => a.B != null).Sum(A => (A.A.MEISAI_KG ?? 0));

            // As in the uchiwake overload, the old MEISAI_KG is still in place when reverseTanka
            // sees the new sum.
            reverseTanka(udtKeiInf, udtKeiDetail, sum);

            udtKeiDetail.MEISAI_KG = sum;
        }

        /// <summary>
        /// Recalculates every uchiwake total row in display order, so later totals see the already
        /// updated earlier ones.
        /// </summary>
        public void TateKeisanAllUchiwake()
        {
            IEnumerable<UserDataType.UdtIOUchiwakeInf> infList =
                UchiwakeCalc.UchiwakeList.Where(A => 
                    A.UPDATE_CD != "D" 
                    && (A.UCHIWAKE_ZOKUSEI_KBN == 3 || A.UCHIWAKE_ZOKUSEI_KBN == 4)).OrderBy(A => A.DISP_NO).ToList();

            // Held true for the whole loop so that values written during recalculation run while
            // the flag is set; it is cleared only after the last row.
            isNotChangeValueEventFlg = true;
            foreach (UserDataType.UdtIOUchiwakeInf info in infList)
            {
                TateKeisanByAll(info);

                // Screen refresh happens only when the panel is open on the uchiwake view;
                // otherwise only the data is updated.
                if (Panel != null && Panel.DataKbn == DATA_KBN.UCHIWAKE && Panel.UchiwakeView != null)
                {
                    foreach (string field in this.KeisanTarget)
                    {
                        this.Panel.DataControl.ReflectKeisanUchiwake(info.KARI_UCHIWAKE_NO, field);
                    }
                }
            }
            isNotChangeValueEventFlg = false;
        }

        public void TateKeisanAllMeisai()
        {
            // With no meisai data loaded there is nothing to recalculate, and the event flag is
            // left unchanged.
            if (this.MeisaiCalc == null)
            {
                return;
            }

            IEnumerable<UserDataType.UdtIOMeisaiInf> infList =
                this.MeisaiCalc.MeisaiList.Where(A =>
                    A.UPDATE_CD != "D"
                    && (A.MEISAI_ZOKUSEI_KBN == 3 || A.MEISAI_ZOKUSEI_KBN == 4))
                    .OrderBy(A => A.DISP_NO).ToArray();

            isNotChangeValueEventFlg = true;

            // 順番が逆転するとおかしくなる
            foreach (UserDataType.UdtIOMeisaiInf info in infList)
            {
                TateKeisanByAll(info);

                // Each KeisanTarget field of the row just recalculated is reflected by
                // KARI_MEISAI_NO, only when the meisai view is shown.
                if (Panel != null && Panel.DataKbn == DATA_KBN.MEISAI && Panel.MeisaiView != null)
                {
                    foreach (string field in this.KeisanTarget)
                    {
                        this.Panel.DataControl.ReflectKeisanMeisai(info.KARI_MEISAI_NO, field);
                    }
                }
            }
            isNotChangeValueEventFlg = false;
        }
    }
}
