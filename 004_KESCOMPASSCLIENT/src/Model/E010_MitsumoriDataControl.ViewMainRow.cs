/*
 * Looks up rows of the uchiwake and meisai spread views, either by their position in the view list
 * or by their kanri number. Range methods filter by an inclusive index window and return the
 * matching kihon data in list order. The main-row lookups turn a view index into a kanri number
 * and then return the first row with that number on the edaban given by GetMainRowEdaban. The
 * child lookups return every row with a kanri number, sorted by edaban. When withNewRow is false,
 * each filter keeps only rows whose state is "D", and each filter drops rows of type "T".
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積一括スプレッドビューのデータの管理の手助けをするクラス
    /// </summary>
    /// <remarks>基本はプロパティを用いて管理するが、この『一画面で扱えるすべてのスプレッドビュー』のために作成。必要に応じて機能を分けるか、もしくは、別の担当を作ること推奨。</remarks>
    public partial class E010_MitsumoriDataControl
    {
        //<summary>
        //スプレッドビューの表示範囲指定で、打合わせスプレッドの一段範囲の内訳基本データを取得する
        //</summary>
        public IEnumerable<UdtIOUchiwakeInf> GetUchiwakeKihonByViewRange(int? minIdx, int? maxIdx, bool withNewRow)
        {
            // Value requires GetMainRowEdaban to return a number, otherwise an
            // InvalidOperationException is raised before any filtering.
            int edaban = GetMainRowEdaban().Value;

            // Each row is keyed by its list position, so the bounds compare positions and are
            // inclusive; a null bound leaves that side open. For example, minIdx 2 and maxIdx 4
            // with a null maxIdx removed would keep positions 2 to the end. The result is
            // materialized with ToList, so later edits to the view do not change it.
            return UchiwakeView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A =>
                    (!minIdx.HasValue || minIdx.HasValue && A.Key >= minIdx.Value) &&
                    (!maxIdx.HasValue || maxIdx.HasValue && A.Key <= maxIdx.Value) &&
                    (withNewRow || (!withNewRow && A.Value.KanriRowState == "D")) &&
                    A.Value.KanriRowType != "T" &&
                    A.Value.KanriRowEdaban == edaban
                ).OrderBy(A => A.Key).Select(A => A.Value.UchiwakeKihon).ToList();

        }

        //<summary>
        //スプレッドビューの表示範囲指定で、打合わせスプレッドの一段範囲の明細基本データを取得する
        //</summary>
        public IEnumerable<UdtIOMeisaiInf> GetMeisaiKihonByViewRange(int? minIdx, int? maxIdx, bool withNewRow)
        {
            int edaban = GetMainRowEdaban().Value;

            // Applies the same position window, state, type and edaban filter as the uchiwake
            // version, but over the meisai rows, returning their MeisaiKihon.
            return MeisaiView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A =>
                    (!minIdx.HasValue || minIdx.HasValue && A.Key >= minIdx.Value) &&
                    (!maxIdx.HasValue || maxIdx.HasValue && A.Key <= maxIdx.Value) &&
                    (withNewRow || (!withNewRow && A.Value.KanriRowState == "D")) &&
                    A.Value.KanriRowType != "T" &&
                    A.Value.KanriRowEdaban == edaban
                ).OrderBy(A => A.Key).Select(A => A.Value.MeisaiKihon).ToList();

        }

        

        public VmUchiwakeView GetViewRowUchiwake(int idx) {
            // Returns the row at position idx, or null when idx is negative or past the end.
            return UchiwakeView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Key == idx)
            .Select(A => A.Value).DefaultIfEmpty(null).First();
        }
        public VmMeisaiView GetViewRowMeisai(int idx)
        {
            // Guards both a null list and an out-of-range idx, so callers get null instead of an
            // exception.
            if (MeisaiView != null && idx >= 0 && idx < MeisaiView.Count)
            {
                return MeisaiView[idx];
            }
            return null;
        }


        /// <summary>
        /// The row at idx may be any row of its kanri number; its KanriNo is used to find that
        /// number's main row, which can sit at a different position.
        /// </summary>
        public VmUchiwakeView GetUchiwakeViewMainRow(int idx, bool withNewRow = true)
        {
            if(UchiwakeView == null)
            {
                return null;
            }

            var view = UchiwakeView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Key == idx)
            .Select(A => A.Value).FirstOrDefault();
            if(view == null)
            {
                return null;
            }
            return GetUchiwakeViewMainRowByNo(view.KanriNo, withNewRow);


        }

        /// <summary>
        /// 指定した管理NOの親行（内訳）を画面データ RetrieveViewのインデックス番号で取得する。削除状態でデータを取得するかを指定可能。
        /// </summary>
        /// <param name="no">指定した管理NO</param>
        /// <param name="withNewRow">新規レコード状態を含むか否か</param>
        /// <returns>指定した管理NOの親行（内訳）</returns>
        public VmUchiwakeView GetUchiwakeViewMainRowByNo(long? no, bool withNewRow)
        {
            // The edaban is read before the null check on UchiwakeView, so GetMainRowEdaban must
            // have a value even when the view is empty.
            int edaban = GetMainRowEdaban().Value;

            // Returns the first match in list order, or null when none matches; rows with other
            // edaban values for the same kanri number are skipped.
            return UchiwakeView == null ? null : UchiwakeView.Where(A => A.KanriNo == no && (withNewRow || (A.KanriRowState == "D" && !withNewRow)) && A.KanriRowType != "T" && A.KanriRowEdaban == edaban).DefaultIfEmpty(null).First();
        }


        public VmMeisaiView GetMeisaiViewMainRow(int idx, bool withNewRow = true)
        {
            // Reuses the bounds-checked lookup, so a bad idx yields null rather than an exception.
            var view = GetViewRowMeisai(idx);
            if (view == null)
            {
                return null;
            }
            return GetMeisaiViewMainRowByNo(view.KanriNo, withNewRow);
        }

        /// <summary>
        /// 指定した管理NOの親行（明細）を画面データ RetrieveViewのインデックス番号で取得する。削除状態でデータを取得するかを指定可能。
        /// </summary>
        /// <param name="no">指定した管理NO</param>
        /// <param name="withNewRow">新規レコード状態を含むか否か</param>
        /// <returns>指定した管理NOの親行（明細）</returns>
        public VmMeisaiView GetMeisaiViewMainRowByNo(long? no, bool withNewRow)
        {
            int edaban = GetMainRowEdaban().Value;

            VmMeisaiView view = null;
            // Stops at the first match, so when several rows share the kanri number and edaban,
            // the earliest in the list wins.
            for (int i = 0, n = MeisaiView.Count; i < n; i++)
            {
                var A = MeisaiView[i];

                if (A.KanriNo == no && (withNewRow || A.KanriRowState == "D") && A.KanriRowType != "T" && A.KanriRowEdaban == edaban)
                {
                    view = A;
                    break;
                }
            }
            return view;
        }

        /// <summary>
        /// 指定した管理NOの子行（内訳）を画面データ RetrieveViewのインデックス番号で取得する。削除状態でデータを取得するかを指定可能。枝番順でソートして返す。
        /// </summary>
        /// <param name="no">管理NO</param>
        /// <param name="withNewRow">新規レコード状態を含むか</param>
        /// <returns>指定した管理NOの子行（内訳）</returns>
        public VmUchiwakeView[] GetUchiwakeViewByNo(long? no, bool withNewRow)
        {
            // Unlike the main-row lookup, no edaban filter is applied, so every row of the kanri
            // number is returned. OrderBy is stable, so rows with equal edaban keep their list
            // order. No match gives an empty array; only a null view gives null.
            return UchiwakeView == null ? null :
            UchiwakeView
                .Where(A => A.KanriNo == no && (withNewRow || (A.KanriRowState == "D" && !withNewRow)) && A.KanriRowType != "T")
                .OrderBy(A => A.KanriRowEdaban)
                .ToArray();
        }

        /// <summary>
        /// 指定した管理NOの子行（明細）を画面データ RetrieveViewのインデックス番号で取得する。削除状態でデータを取得するかを指定可能。枝番順でソートして返す。
        /// </summary>
        /// <param name="no">管理NO</param>
        /// <param name="withNewRow">新規レコード状態を含むか</param>
        /// <returns>指定した管理NOの子行（明細）</returns>
        public VmMeisaiView[] GetMeisaiViewByNo(long? no, bool withNewRow)
        {
            if (MeisaiView == null)
            {
                return null;
            }

            IList<VmMeisaiView> view = new List<VmMeisaiView>();
            for (int i = 0, n = MeisaiView.Count; i < n; i++)
            {
                var A = MeisaiView[i];
                // Same filter as the uchiwake child lookup: any edaban, type "T" excluded, and
                // state "D" required only when withNewRow is false.
                if (A.KanriNo == no && (withNewRow || A.KanriRowState == "D") && A.KanriRowType != "T")
                {
                    view.Add(A);
                }
            }


            // Sorting happens after collection, so the returned array is ordered by edaban
            // regardless of the rows' positions in MeisaiView.
            return view.OrderBy(x => x.KanriRowEdaban).ToArray();
        }
    }
}
