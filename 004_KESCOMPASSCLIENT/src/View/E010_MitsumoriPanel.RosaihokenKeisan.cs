/*
 * Recalculates or inserts the industrial accident insurance line (労災保険) on the estimate panel. If
 * a flagged, non-deleted TOUZAN line already exists, only its detail unit price is recomputed from
 * the header totals and that line's own rate. Otherwise the rate comes from the general numeric
 * master, a new row is inserted through DataControl according to the view type, and the row and
 * its detail rows are filled in. Undo, renumbering and the grid redraw follow. Every return path
 * yields true.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System.Linq;
using System.Data;
using System.Windows;
using Infragistics.Calculations.Engine;
using System.Windows.Media.Media3D;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 労災保険料計算
        /// </summary>
        private async Task<bool> rosaihokenKeisan()
        {
            //見積書ヘッダ画面入力情報
            this.headObj = this.headerBindObject1;

            // Default master rate; null if no matching entry exists, and then no new line is added.
            decimal? rosaiHokenRt = this.MitsumoriInitData.HanyoSuchiList.Where(A => A.CATEGORY_NO == (int)UserConstants.HanyoSuchiCategory.ROSAI_HOKEN_RATE_CAL && A.HANYO_SUCHI_KBN == (int)UserConstants.HanyoSuchiKbnCal.ROSAI_HOKEN_RATE).Select(A => A.HANYO_SHUCHI_1_VAL).FirstOrDefault();

            //労災保険行
            var rosaiHokenGyo = this.MeisaiData.MeisaiList.Where(A => A.ROSAIHOKEN_FLG == true && A.UPDATE_CD != ConstantsCode.STR_UPD_CD_DEL && A.MEISAI_ZOKUSEI_KBN == (int)UserConstants.MeisaiZokuseiKbn.TOUZAN).FirstOrDefault();

            // An existing insurance line takes priority, so the master rate fetched above is only
            // used when no such line exists.
            if (rosaiHokenGyo != null)
            {
                //既存の労災保険料金額を再計算する。
                UdtIOMeisaiDetail rhMeisaiDetail = this.MeisaiData.MeisaiDetailList.Where(A => A.MEISAI_NO == rosaiHokenGyo.MEISAI_NO && A.KARI_MEISAI_NO == rosaiHokenGyo.KARI_MEISAI_NO && A.UPDATE_CD != ConstantsCode.STR_UPD_CD_DEL).FirstOrDefault();
                // The line's stored rate replaces the master value and must be non-null here,
                // because .Value is read on the next line.
                rosaiHokenRt = rosaiHokenGyo.ROSAIHOKEN_RT;
                // The price base is the header KAISO_KEI plus KaisoZeigakukei, multiplied by the
                // rate and rounded with digit argument 0. For example, (1,000,000 + 100,000) ×
                // 0.003 = 3,300.
                decimal? rosaiHokenTanka = CommonUtility.EffectiveDigit(decimal.Multiply((Convert.ToDecimal(this.headObj.KAISO_KEI) + Convert.ToDecimal(KaisoZeigakukei)), rosaiHokenRt.Value), 0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                // Only the unit price of the first live detail row is updated; quantity, unit and
                // name stay as they were.
                rhMeisaiDetail.MEISAI_TN = rosaiHokenTanka;
            }
            else
            {
                // With no existing line and no master rate, nothing is inserted or changed.
                if (rosaiHokenRt == null)
                {
                    return true; //何も処理しない
                }
                // The same formula as the existing-line branch, here using the master rate.
                decimal? rosaiHokenTanka = CommonUtility.EffectiveDigit(decimal.Multiply((Convert.ToDecimal(this.headObj.KAISO_KEI) + Convert.ToDecimal(KaisoZeigakukei)), rosaiHokenRt.Value), 0, CommonUtility.EFFECTIVE_TYPE.ROUND);

                //ヘッダーの外税額に対しJOINでMEISAI_DETAILをつないで明細金額を計算してお利用すればOK
                var meisaiInfList = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != ConstantsCode.STR_UPD_CD_DEL && A.MEISAI_ZOKUSEI_KBN == (int)UserConstants.MeisaiZokuseiKbn.TOUZAN).ToList();

                // Insertion depends on the view type; any other type returns before the meisai
                // data is touched.
                switch (ViewModel.ViewType)
                {
                    case (int)UserConstants.MitsumoriDetailViewType.SINGLE_INPUT:
                    case (int)UserConstants.MitsumoriDetailViewType.SINGLE_READ_ONLY:
                        //単体の場合はここで行挿入
                        DataControl.AddMeisaiNewRowBySingle(MeisaiView.Count - 1, 1, (int)UserConstants.MeisaiZokuseiKbn.TOUZAN, (int)UserConstants.MeisaiSyokaiKbn.ERROR, null, false);
                        break;
                    case (int)UserConstants.MitsumoriDetailViewType.MULTI_INPUT:
                    case (int)UserConstants.MitsumoriDetailViewType.MULTI_READ_ONLY:
                        //複数版の場合ここで行挿入
                        DataControl.AddMeisaiNewRowByMulti(MeisaiView.Count - 1, 1, (int)UserConstants.MeisaiZokuseiKbn.TOUZAN, (int)UserConstants.MeisaiSyokaiKbn.ERROR, null);
                        break;
                    default:
                        return true; //何も処理しない
                }

                // The live TOUZAN lines are re-read after insertion. The code relies on the new
                // row sitting at index meisaiInfList.Count, right after the rows counted before
                // insertion. For example, with 5 earlier rows the new row is index 5.
                var meisaiList = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != ConstantsCode.STR_UPD_CD_DEL && A.MEISAI_ZOKUSEI_KBN == (int)UserConstants.MeisaiZokuseiKbn.TOUZAN).ToList();
                meisaiList[meisaiInfList.Count].ROSAIHOKEN_FLG = true;
                meisaiList[meisaiInfList.Count].ROSAIHOKEN_RT = rosaiHokenRt;

                //JOIN　INNER JOINの為、同じ行のなので、合致しない場合は返さない。
                var joint = this.MeisaiData.MeisaiDetailList.Join(
                  meisaiList,
                  A => new { A.MEISAI_NO, A.KARI_MEISAI_NO },
                  B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                  (A, B) => new { A, B }).Where(A => A.A.MOTO_TEI_KBN <= (int)UserConstants.MitsumoriGyouTeikeiKbn.MAX && A.B.ROSAIHOKEN_FLG == true).Select(A => A.A).ToList();

                // Every joined detail row with MOTO_TEI_KBN up to MAX on a flagged line gets the
                // fixed name.
                foreach (var A in joint)
                {
                    A.MEISAI_NM = "労災保険料";
                }

                // The NORMAL detail row of a flagged line is the one that carries the price.
                var rhMeisaiList = this.MeisaiData.MeisaiDetailList.Join(
                  meisaiList,
                  A => new { A.MEISAI_NO, A.KARI_MEISAI_NO } ,
                  B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                  (A, B) => new { A, B }).Where(A => A.B.ROSAIHOKEN_FLG == true && A.A.MOTO_TEI_KBN == (int)UserConstants.MitsumoriGyouTeikeiKbn.NORMAL).Select(A => A.A).FirstOrDefault();

                // The ZEI detail row of a flagged line is the one marked for tax exclusion.
                var rhHaijoMeisai = this.MeisaiData.MeisaiDetailList.Join(
                  meisaiList,
                  A => new { A.MEISAI_NO, A.KARI_MEISAI_NO },
                  B => new { B.MEISAI_NO, B.KARI_MEISAI_NO },
                  (A, B) => new { A, B }).Where(A => A.B.ROSAIHOKEN_FLG == true && A.A.MOTO_TEI_KBN == (int)UserConstants.MitsumoriGyouTeikeiKbn.ZEI).Select(A => A.A).FirstOrDefault();

                if (rhMeisaiList != null)
                {
                    // The amount is entered as one unit (quantity 1, unit code 001, 式) at the
                    // computed price.
                    rhMeisaiList.MEISAI_TN = rosaiHokenTanka;
                    rhMeisaiList.MEISAI_SU = 1;
                    rhMeisaiList.TANI_CD = "001";
                    rhMeisaiList.TANI_NM = "式";
                    rhMeisaiList.MEISAI_KIN_UCHI_KBN = (int)UserConstants.MeisaiKingakuUchiKbn.A;
                }

                if (rhHaijoMeisai != null)
                {
                    // This row gets the tax-free zone and the exclusion flag.
                    rhHaijoMeisai.ZEIRITSU_KBN = (int)UserConstants.MeisaiZeiKbn.NyugiHaigoOfMenzei;
                    rhHaijoMeisai.HAIJO_FLG = true;
                }

                // The undo push runs only after the new row and its details are fully set.
                PushUndo(true);

                //新規に追加した行のMEISAI_NO行のシーケンスをふる。
                DataControl.RefreshMeisaiNo(meisaiList[meisaiInfList.Count].KARI_MEISAI_NO);
                // The grid is redrawn last, after the numbering has been refreshed.
                SetSpreadDesign();
            }
            return true;
        }

    }
}
