/*
 * Finds rows in the breakdown (内訳) and detail (明細) view lists, and builds record objects from the
 * loaded data for one breakdown or detail row. The two upper-index methods look back from a given
 * index for the nearest row on the main branch number that belongs to a different KanriNo and is
 * not of type "T". The record builders filter each child list of UchiwakeData or MeisaiData by the
 * pair of real and provisional numbers, and fill separate properties of one result in parallel.
 * GetKariUchiwakeNo collects every breakdown number in use and passes the set to getKariNo.
 */
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 内訳関連

        /// <summary>
        /// 画面データの内訳情報行が指定行と異なる案件番号、かつ、枝番が主枝番と同じ内訳情報ビューの最終行のインデックスを取得します。
        /// </summary>
        /// <param name="idx">指定行</param>
        /// <returns>対象行のインデックス</returns>
        public int GetViewRowUpperIdxUchiwake(int idx)
        {
            var mainIdx = GetMainRowEdaban();
            // currRow supplies the KanriNo to exclude. Max over the matching indices picks the
            // last one at or before idx. For example, with idx 5 and matches at 1 and 3, the
            // result is 3. The whole view is enumerated, while the detail variant stops at its
            // first hit.
            var currRow = GetViewRowUchiwake(idx);
            // With no row at or above idx matching, 0 is answered, as GetViewRowUpperIdxMeisai does.
            return UchiwakeView.Select((n, index) => new { index, n }).Where(r => r.index <= idx && r.n.KanriNo != currRow.KanriNo
                                                                               && r.n.KanriRowType != "T" && r.n.KanriRowEdaban == mainIdx)
                                                       .Select(A => A.index).DefaultIfEmpty(0).Max();

        }
        #endregion

        #region 明細関連

        /// <summary>
        /// 画面データの見積明細情報行が指定行と異なる案件番号、かつ、枝番が主枝番と同じ見積明細情報ビューの最終行のインデックスを取得します。
        /// </summary>
        /// <param name="idx">指定行</param>
        /// <returns>対象行のインデックス</returns>
        public int GetViewRowUpperIdxMeisai(int idx)
        {
            var mainIdx = GetMainRowEdaban();
            var currRow = GetViewRowMeisai(idx);

            // Walks from idx down to 0 and returns the first row that passes all three checks. For
            // example, if row idx shares currRow's KanriNo and row idx-1 is a "T" row, then idx-2
            // is returned if it is on the main branch. idx must be a valid index into MeisaiView.
            for (int i = idx; -1 < i; i--)
            {
                if (MeisaiView[i].KanriNo == currRow.KanriNo) continue;
                if (MeisaiView[i].KanriRowType == "T") continue;
                if (MeisaiView[i].KanriRowEdaban != mainIdx) continue;
                else return i;
            }
            // Reached when no row qualifies. The result is 0, the same fallback as
            // GetViewRowUpperIdxUchiwake.
            return 0;
        }
        #endregion

        #region その他

        /// <summary>
        /// 見積明細主表データ取得
        /// </summary>
        /// <param name="udtKihon">見積明細情報型</param>
        /// <returns>見積明細主表データ</returns>
        public VmMeisaiView GetMeisaiMainView(UdtIOMeisaiInf udtKihon)
        {
            var mainIdx = GetMainRowEdaban().Value;
            // The key is MEISAI_NO when it is set, otherwise KARI_MEISAI_NO. Only rows in state
            // "D" count. DefaultIfEmpty(null).First() yields null when nothing matches.
            return MeisaiView.Where(A => A.KanriNo == (udtKihon.MEISAI_NO != null ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO)
                                      && A.KanriRowState == "D"
                                      && A.KanriRowType != "T"
                                      && A.KanriRowEdaban == mainIdx).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// 見積明細主表データ行番号取得
        /// </summary>
        /// <param name="udtKihon">見積明細情報型</param>
        /// <returns>見積明細主表データの行番号</returns>
        public int GetMeisaiMainViewRowNo(UdtIOMeisaiInf udtKihon)
        {
            var mainIdx = GetMainRowEdaban().Value;
            // Uses the same filter as GetMeisaiMainView, so the index points at the row that
            // method returns. First() throws InvalidOperationException when no row matches, rather
            // than returning a default.
            var rt = MeisaiView.Select((n, index) => new { index, n })
                               .Where(A => A.n.KanriNo == (udtKihon.MEISAI_NO != null ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO)
                                        && A.n.KanriRowState == "D"
                                        && A.n.KanriRowType != "T"
                                        && A.n.KanriRowEdaban == mainIdx).Select(A => A.index).First();
            return rt;
        }

        /// <summary>
        /// 見積内訳レコード取得
        /// </summary>
        /// <param name="udtKihon">見積内訳情報型</param>
        /// <returns>見積内訳レコード</returns>
        public DObjUchiwakeRec GetUchiwakeRec(UdtIOUchiwakeInf udtKihon)
        {
            var ret = new DObjUchiwakeRec();

            ret.UchiwakeInf = udtKihon;
            // Both UCHIWAKE_NO and KARI_UCHIWAKE_NO must be equal, including when either is null.
            // FirstOrDefault leaves this null when there is no note row.
            ret.UchiwakeDALRIVOBiko = UchiwakeData.UchiwakeDALRIVOBiko.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO).FirstOrDefault();

            // Parallel.Invoke returns only after all four filters finish, so ret is complete when
            // returned. Each delegate writes a different property, so no member is written twice.
            // Keihi and Romu rows marked DELETE are dropped, but detail and Tekiyo rows are kept
            // whatever their UPDATE_CD.
            Parallel.Invoke(() =>
            {
                ret.UchiwakeDetail = UchiwakeData.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO).ToArray();
            }, () =>
            {
                ret.UchiwakeTekiyo = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO).ToArray();
            }, () =>
            {
                ret.UchiwakeKeihiInf = UchiwakeData.UchiwakeKeihiList.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO
                                                                              && A.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE).ToArray();
            }, () =>
            {
                ret.UchiwakeRomuInf = UchiwakeData.UchiwakeRomuList.Where(A => A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO
                                                                            && A.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE).ToArray();
            });
            return ret;
        }

        /// <summary>
        /// 見積明細レコード取得
        /// </summary>
        /// <param name="udtKihon">見積明細情報型</param>
        /// <returns>見積明細レコード</returns>
        public DObjMeisaiRec GetMeisaiRec(UdtIOMeisaiInf udtKihon)
        {
            var ret = new DObjMeisaiRec();
            ret.MeisaiInf = udtKihon;
            // The note record is looked up only under the PACKAGE option. Otherwise it keeps
            // whatever value the constructor gave it.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.PACKAGE)
            {
                ret.MeisaiDALRIVOBiko = MeisaiData.MeisaiDALRIVOBiko.Where(A => A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO).FirstOrDefault();
            }

            // Uses the same concurrent pattern as GetUchiwakeRec. Here Kohi and Ishiki rows marked
            // DELETE are dropped.
            Parallel.Invoke(() =>
            {
                ret.MeisaiDetail = MeisaiData.MeisaiDetailList.Where(A => A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO).ToArray();
            }, () =>
            {
                ret.MeisaiTekiyo = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO).ToArray();
            }, () =>
            {
                ret.KohiDetail = MeisaiData.KohiDetailList.Where(A => A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO
                                                          && A.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE).ToArray();
            }, () =>
            {
                ret.IshikiDetail = MeisaiData.IshikiDetailList.Where(A => A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO
                                                              && A.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE).ToArray();
            });
            return ret;
        }

        /// <summary>
        /// 予備内訳番号を発番
        /// </summary>
        /// <returns>予備内訳番号</returns>
        public long? GetKariUchiwakeNo()
        {
            // Each breakdown contributes its real number, or its provisional number when the real
            // one is null.
            IEnumerable<long?> results = UchiwakeData.UchiwakeList.Select(A => A.UCHIWAKE_NO == null ? A.KARI_UCHIWAKE_NO : A.UCHIWAKE_NO).ToList();
            if (UchiwakeView != null)
            {
                // Union adds the KanriNo of every view row and drops duplicates, so numbers shown
                // only in the view also count as taken.
                results = results.Union(UchiwakeView.Select(B => B.KanriNo)).ToList();
            }
            return getKariNo(results);
        }

        #endregion
    }
}
