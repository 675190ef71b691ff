/*
 * Finds rows and display-order entries for the estimate screen's breakdown (uchiwake) and detail
 * (meisai) views. The upper-row lookups take the nearest preceding key from the key/value pairs
 * returned by GetUchiwakeMainRowWithNo or GetMeisaiMainRowWithNo. The main-row lookups map a row
 * index back to the first non-"T" row that shares its KanriNo and the current main-row edaban. The
 * DispNo and inf lists skip rows whose UPDATE_CD is "D" and are ordered by ascending DISP_NO.
 * IsShowOnView searches whichever view DataKbn selects.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010見積画面：データ コントロール
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 行オブジェクトを取得
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        public VmUchiwakeView GetUchiwakeViewUpperByIdx(int? rowIdx)
        {
            // ビューのインデックスで取得しているため、管理情報が無い場合は対象なし
            var keys = GetUchiwakeMainRowWithNo(true);
            // Takes the pair with the largest key below rowIdx; for example, keys 0, 3 and 7 with
            // rowIdx 5 give key 3. DefaultIfEmpty(null) makes First return null when no key is
            // smaller. A null rowIdx also gives null, because a lifted comparison with null is
            // false for every key.
            var rswVmView = (from A in keys
                          where A.Key < rowIdx
                          orderby A.Key descending
                          select A.Value).DefaultIfEmpty(null).First();
            return rswVmView;
        }

        /// <summary>
        /// 一つ上の行オブジェクトを取得（No指定)
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public VmMeisaiView GetMeisaiViewUpperRow(long? no)
        {
            // A null index means the No is not in the view, so the method stops here instead of
            // searching with a null index.
            int? rowIdx = GetRowIdx(no);
            if (rowIdx == null)
                return null;
            return GetMeisaiViewUpperByIdx(rowIdx);
        }
        /// <summary>
        /// 行オブジェクトを取得
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        public VmMeisaiView GetMeisaiViewUpperByIdx(int? rowIdx)
        {
            // ビューのインデックスで取得しているため、管理情報が無い場合は対象なし
            var keys = GetMeisaiMainRowWithNo(true);
            var rswVmView = (from A in keys
                          where A.Key < rowIdx
                          orderby A.Key descending
                          select A.Value).DefaultIfEmpty(null).First();
            return rswVmView;
        }
        /// <summary>
        /// 指定Noのデータが画面上に表示されているか
        /// </summary>
        /// <param name="no">No</param>
        /// <returns>"true"画面上に表示されている</returns>
        public bool IsShowOnView(long? no)
        {
            var result = false;
            var count = 0;
            // Any DataKbn other than UCHIWAKE or MEISAI leaves count at 0, so the result is false.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (this.UchiwakeView == null) return false;
                    // Compares as nullable values, so a null no matches rows whose KanriNo is also
                    // null.
                    count = this.UchiwakeView.Where(A => A.KanriNo == no).Count();
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (this.MeisaiView == null) return false;
                    var rowsCount = this.MeisaiView.Count;
                    // Stops at the first matching row, since only its presence matters.
                    for (int rowIdx = 0; rowIdx < rowsCount; rowIdx++)
                    {
                        if (this.MeisaiView[rowIdx].KanriNo != no)
                            continue;
                        count = 1;
                        break;
                    }
                    break;
            }
            if (count > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 指定親Noの挿入用のdispno付きリストを取得
        /// </summary>
        /// <param name="insDispNo">挿入後に使用したい値、既存だと値がかぶるので、一つ前のデータだけ処理から除外して取得</param>
        /// <returns>"挿入用の親リスト"指定親Noの挿入用、挿入用としてリストを作る</returns>
        public IEnumerable<UdtUchiwakeDispNo> GetUchiwakeDispNoList(int? insDispNo)
        {
            // 内訳から取る
            var oyaUchiwakeList = UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != "D" && A.DISP_NO < insDispNo).
                OrderBy(A => A.DISP_NO).
                Select(A => new UdtUchiwakeDispNo
                {
                    BUKEN_NO = A.BUKEN_NO,
                    UCHIWAKE_NO = A.UCHIWAKE_NO,
                    KARI_UCHIWAKE_NO = A.KARI_UCHIWAKE_NO,
                    DISP_NO = A.DISP_NO,
                });

            // ToList runs the query now and returns a fixed list rather than a deferred query.
            // Rows with a null DISP_NO, and every row when insDispNo is null, fail the < test. For
            // example, insDispNo 5 with DISP_NO values 1, 3, 5 and 7 returns 1 and 3.
            return oyaUchiwakeList.ToList();
        }
        /// <summary>
        /// 指定親Noの挿入用のdispno付きリストを取得
        /// </summary>
        /// <param name="insDispNo">挿入後に使用したい値、既存だと値がかぶるので、一つ前のデータだけ処理から除外して取得</param>
        /// <param name="oyaMeisaiNo">親明細No</param>
        /// <param name="oyaKariMeisaiNo">親科目別工種（仮の親明細No）</param>
        /// <returns>"挿入用の親リスト"指定親Noの挿入用、挿入用としてリストを作る</returns>
        public IEnumerable<UdtMeisaiDispNo> GetMeisaiDispNoList(int? insDispNo, long? oyaMeisaiNo, long? oyaKariMeisaiNo)
        {
            // 明細から取る
            var oyaMeisaiList = MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == oyaMeisaiNo && A.OYA_KARI_MEISAI_NO == oyaKariMeisaiNo && A.DISP_NO < insDispNo).
                OrderBy(A => A.DISP_NO).
                Select(A => new UdtMeisaiDispNo
                {
                    BUKEN_NO = A.BUKEN_NO,
                    MEISAI_NO = A.MEISAI_NO,
                    KARI_MEISAI_NO = A.KARI_MEISAI_NO,
                    DISP_NO = A.DISP_NO,
                });

            // Both parent numbers are compared with nullable ==, so a null parent argument matches
            // only rows whose parent field is null.
            return oyaMeisaiList.ToList();
        }

        /// <summary>
        /// （明細/総額入リ）
        /// 行オブジェクトから、行の番号（管理情報）を取得
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        public int GetUchiwakeMainRowNo(int rowIdx)
        {
            // Resolves the displayed row first, because its KanriNo is the key searched for below.
            var vmView = GetUchiwakeViewByRowNo(rowIdx);
            // 縦Noの行は除外する
            var edaban = GetMainRowEdaban();
            // Maps each view position to its row so the returned key is the row's index in
            // UchiwakeView.
            var keys = UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
            // First throws InvalidOperationException when no non-"T" row with this edaban and
            // KanriNo exists. When several rows match, OrderBy makes the lowest index win.
            var rswKey = keys.Where(A => (A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == edaban && A.Value.KanriNo == vmView.KanriNo)).
                OrderBy(A => A.Key).Select(A => A.Key).First();
            return rswKey;
        }
        /// <summary>
        /// （明細/内訳入リ）
        /// 行オブジェクトから、行の番号（管理情報）を取得
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        public int GetMeisaiMainRowNo(int rowIdx)
        {
            var vmView = GetMeisaiViewByRowNo(rowIdx);
            var edaban = GetMainRowEdaban();
            int rowsCount = MeisaiView.Count;
            for (int i = 0; i < rowsCount; i++)
            {
                var A = MeisaiView[i];
                if (A.KanriRowType != "T" && A.KanriRowEdaban == edaban && A.KanriNo == vmView.KanriNo)
                    return i;
            }
            // Unlike the breakdown version, a missing match gives -1 instead of an exception.
            return -1;
        }


        /// <summary>
        /// dispnoでinfを検索
        /// </summary>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOUchiwakeInf> getUchiwakeInfListByDispNo(int minDispNo, int maxDispNo)
        {
            // The range is half-open, so minDispNo 2 and maxDispNo 5 return DISP_NO values 2, 3
            // and 4. ToArray takes the result when the method is called.
            return UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != "D" && minDispNo <= A.DISP_NO && A.DISP_NO < maxDispNo).
                OrderBy(A => A.DISP_NO).ToArray();
        }
        /// <summary>
        /// dispnoでinfを検索
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiInf> getMeisaiInfListByDispNo(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo)
        {
            // Passes the whole MeisaiList as the source to the four-argument overload.
            return getMeisaiInfListByDispNo(oyaMeisai, minDispNo, maxDispNo, MeisaiData.MeisaiList);
        }
    }
}
