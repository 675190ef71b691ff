/*
 * Finds, for a row on the estimate screen, the main uchiwake or meisai view row, and reads the
 * underlying uchiwake data: basic info, detail, tekiyo and DALRIVOBiko lists. The lookups for the
 * main row branch on ViewModel.ViewType. Types 0 and 1 check the row at the given index against
 * the edaban from GetMainRowEdaban, and types 2 and 3 search the row's KanriNo group for edaban 1.
 * Rows whose KanriRowType is "T" are never returned as a main row. The data lookups match a number
 * against either UCHIWAKE_NO or KARI_UCHIWAKE_NO, or fall back from one to the other, and they
 * return the first match or null.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積メンテの作業用データコントロール
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 指定した行の明細の見積主データを持つ内訳画面情報
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        /// <returns></returns>
        public VmUchiwakeView GetUchiwakeViewMainRowOnly(int rowIdx)
        {
            // Stays null for any ViewType outside 0–3 and whenever no row qualifies, so callers
            // get null rather than an exception for a missing main row.
            VmUchiwakeView ret = null;

            // Unknown view types fall through to default and leave ret null.
            switch (ViewModel.ViewType)
            {
                // Pairing each element with its index and filtering on Key == rowIdx picks element
                // rowIdx. An out-of-range index yields null instead of throwing. That element is
                // kept only if it is not "T" and its edaban equals the main-row edaban. Example:
                // rowIdx 3, element 3 has edaban 2, main edaban 1, so the result is null.
                case 0:
                case 1:
                    //主明細の内訳枝番を取得
                    var mainEdaban = GetMainRowEdaban();

                    //指定インデックスの枝番を持つ内訳画面情報を取得
                    ret = UchiwakeView
                        .Select((n, index) => new { index = index, n = n })
                        .ToDictionary(n => n.index, n => n.n)
                        .Where(A =>
                            A.Key == rowIdx
                            && A.Value.KanriRowType != "T"
                            && (A.Value.KanriRowEdaban == mainEdaban)
                        )
                        .Select(A => A.Value)
                        .DefaultIfEmpty(null).First();
                    break;

                // Here the result may be a different row from rowIdx. It is the first non-"T" row
                // sharing the target row's KanriNo whose KanriRowEdaban is 1.
                case 2:
                case 3:
                    //対象行の内訳情報を取得
                    var vmView = GetUchiwakeViewByRowNo(rowIdx);
                    // A "T" row has no main row, so the method returns null at once, before
                    // searching the group.
                    if (vmView.KanriRowType == "T")
                    {
                        return null;
                    }

                    //見積管理Noが対象行と同じで、且つ枝番が1の内訳情報を取得
                    ret = UchiwakeView
                        .Where(A =>
                            A.KanriNo == vmView.KanriNo
                            && A.KanriRowEdaban == 1
                            && A.KanriRowType != "T"
                        )
                        .DefaultIfEmpty(null).First();
                    break;

                // No lookup is done for other view types, so the method returns null.
                default:
                    break;
            }

            // Holds the single matching view row, or null.
            return ret;
        }

        /// <summary>
        /// 指定した行の明細の見積主データを持つ明細画面情報
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        /// <returns></returns>
        public VmMeisaiView GetMeisaiViewMainRowOnly(int rowIdx)
        {
            VmMeisaiView ret = null;

            // The branching mirrors GetUchiwakeViewMainRowOnly, applied to MeisaiView instead of
            // UchiwakeView.
            switch (ViewModel.ViewType)
            {
                // The meisai row at rowIdx is returned only when it is not "T" and carries the
                // main-row edaban. Otherwise the result is null.
                case 0:
                case 1:
                    //主明細の内訳枝番を取得
                    var mainEdaban = GetMainRowEdaban();

                    //指定インデックスの枝番を持つ内訳画面情報を取得
                    ret = MeisaiView
                        .Select((n, index) => new { index = index, n = n })
                        .ToDictionary(n => n.index, n => n.n)
                        .Where(A =>
                            A.Key == rowIdx
                            && A.Value.KanriRowType != "T"
                            && A.Value.KanriRowEdaban == mainEdaban
                        )
                        .Select(A => A.Value)
                        .DefaultIfEmpty(null).First();
                    break;

                // The target meisai row only supplies the KanriNo. The returned row is the group's
                // edaban-1 row.
                case 2:
                case 3:
                        //対象行の内訳情報を取得
                        var vmView = GetMeisaiViewByRowNo(rowIdx);
                        // A "T" meisai row yields null without scanning the list.
                        if (vmView.KanriRowType == "T")
                        {
                            return null;
                        }

                        // The scan goes in list order and keeps the first qualifying row. If none
                        // qualifies, ret stays null.
                        int meisaiCount = MeisaiView.Count;
                        for (int i = 0; i < meisaiCount; i++)
                        {
                            var meisai = MeisaiView[i];

                            //見積管理Noが対象行と同じで、且つ枝番が1の内訳情報を取得
                            if (meisai.KanriNo == vmView.KanriNo
                                && meisai.KanriRowEdaban == 1
                                && meisai.KanriRowType != "T")
                            {
                                ret = meisai;
                                // This break leaves only the for loop. The case itself ends at the
                                // following switch break.
                                break;

                            }
                        }
                    break;

                default:
                    break;
            }

            // The result is null when the type is unknown, no row matched, or the target row was
            // "T".
            return ret;
        }

        /// <summary>
        /// 内訳データの基本情報の一覧
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtIOUchiwakeInf> getUchiwakeKihonList()
        {
            //内訳データの削除フラグ(="D")以外を表示順で取得、コンバートして返す
            return UchiwakeData.UchiwakeList
                .Where(A => A.UPDATE_CD != "D")
                .OrderBy(A => A.DISP_NO)
                .ToList();
        }

        /// <summary>
        /// 内訳データの見積効率引き掛け率情報
        /// </summary>
        /// <param name="no">対象の識別No</param>
        /// <returns></returns>
        private UdtIOUchiwakeDALRIVOBiko getUchiwakeDALRIVOBikoList(long? no)
        {
            //該当の見積効率引き掛け率を返す
            return UchiwakeData.UchiwakeDALRIVOBiko
                .Where(A => A.UCHIWAKE_NO == no || A.KARI_UCHIWAKE_NO == no)
                .DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// 内訳データの基本情報
        /// </summary>
        /// <param name="no">対象の識別No</param>
        /// <returns></returns>
        private UdtIOUchiwakeInf getUchiwakeKihon(long no)
        {
            //該当の基本情報を返す
            return UchiwakeData.UchiwakeList
                .Where(A => A.UCHIWAKE_NO == no || A.KARI_UCHIWAKE_NO == no)
                .DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// 内訳データの基本情報(内訳画面用)
        /// </summary>
        /// <param name="uchiwakeNo">内訳No</param>
        /// <param name="kariUchiwakeNo">仮内訳No</param>
        /// <returns>引数に使い方次第で内訳データの基本情報か仮内訳データの基本情報になる</returns>
        public UdtIOUchiwakeInf GetUchiwakeKihonFrmView(long? uchiwakeNo, long? kariUchiwakeNo)
        {
            // The main-row edaban is read once, and every view row is compared against that same
            // value. The returned UchiwakeKihon comes from the first non-"T" row whose KanriNo
            // equals either argument.
            var edaban = GetMainRowEdaban();

            //該当の基本情報を返す
            return UchiwakeView
                .Where(A => (A.KanriNo == uchiwakeNo || A.KanriNo == kariUchiwakeNo)
                            && A.KanriRowType != "T"
                            && A.KanriRowEdaban == edaban)
                .Select(A => A.UchiwakeKihon)
                .DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// 内訳データの直労費情報の一覧
        /// </summary>
        /// <param name="kihon"></param>
        /// <returns></returns>
        public IEnumerable<UdtIOUchiwakeDetail> GetUchiwakeDetailList(UdtIOUchiwakeInf kihon)
        {
            // Both numbers must match exactly, and two nulls compare equal under nullable
            // equality. So a kihon with only a KARI_UCHIWAKE_NO matches only details whose
            // UCHIWAKE_NO is also null. The results are sorted by MOTO_TEI_KBN and copied into a
            // list, so later edits to UchiwakeDetailList don't change the returned sequence.
            return UchiwakeData.UchiwakeDetailList
                .Where(A => A.UCHIWAKE_NO == kihon.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == kihon.KARI_UCHIWAKE_NO)
                .OrderBy(A => A.MOTO_TEI_KBN)
                .ToList();
        }

        /// <summary>
        /// 内訳データの直労費情報
        /// </summary>
        /// <param name="no">対象の識別No</param>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public UdtIOUchiwakeDetail GetUchiwakeDetail(long no, int mototeiKbn)
        {
            //該当の明細情報を返す
            return UchiwakeData.UchiwakeDetailList
                .Where(A => (A.UCHIWAKE_NO == null ? A.KARI_UCHIWAKE_NO : A.UCHIWAKE_NO) == no && A.MOTO_TEI_KBN == mototeiKbn)
                .DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// 内訳データの摘要情報の一覧
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOUchiwakeTekiyo> getUchiwakeTekiyoList(UdtIOUchiwakeDetail detail)
        {
            //該当の摘要情報の一覧を表示順で返す
            return UchiwakeData.UchiwakeTekiyoList
                .Where(A => A.UCHIWAKE_NO == detail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == detail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == detail.MOTO_TEI_KBN)
                .OrderBy(A => A.DISP_NO)
                .ToList();
        }

        /// <summary>
        /// 内訳データの摘要情報の一覧
        /// </summary>
        /// <param name="no">対象の識別No</param>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOUchiwakeTekiyo> getUchiwakeTekiyoList(long? no, int? mototeiKbn)
        {

            //該当の摘要情報の一覧を返す
            return UchiwakeData.UchiwakeTekiyoList
                .Where(A => (A.UCHIWAKE_NO == null ? A.KARI_UCHIWAKE_NO : A.UCHIWAKE_NO) == no && (!mototeiKbn.HasValue || A.MOTO_TEI_KBN == mototeiKbn))
                .ToList();
        }
    }
}
