/*
 * Finds the next free provisional number for detail rows and row positions in the UchiwakeView and
 * MeisaiView lists held by E010_MitsumoriDataControl. The number methods gather existing numbers
 * from the data source and from the view's KanriNo values, then hand the list to getKariNo, which
 * returns the maximum plus one. The row methods scan a view by position and match KanriNo,
 * KanriRowType, KanriRowEdaban and KanriRowState, returning indexes or index/row pairs. Several
 * lookups depend on GetMainRowEdaban and DataKbn, so their results change with the current branch
 * number and data kind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using SymetecSystem.Framework.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using System.Data.SqlClient;

namespace K_ESCOMPASS_CLIENT.Model
{
    using MiCo = E010_MitsumoriCommon;
    /// <summary>
    /// E010見積入力共通クラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region データ区分が明細で、次の明細番号取得
        /// <summary>
        /// 仮明細NO、取得（明細・明細常温に対応）
        /// </summary>
        /// <returns>次のNO</returns>
        public Int64? GetKariMeisaiNoMeisaiAll()
        {
            // When MeisaiData is loaded it is the preferred source, so the work is passed to
            // GetKariMeisaiNo; otherwise the spreadMeisaiDb rows held by the undo/redo helper are
            // used.
            if (this.MeisaiData != null)
            {
                return this.GetKariMeisaiNo();
            }

            if (this.Panel.meisaiUndoRedo.spreadMeisaiDb == null)
            {
                // With neither MeisaiData nor spreadMeisaiDb, no number can be derived and callers
                // get null.
                return null;
            }
            // 「会社CD、見積番号、明細番号」のリスト＋ビューの「管理NO」で、最大値を返す
            // 画面
            var noList = this.Panel.meisaiUndoRedo.spreadMeisaiDb.Select(A => (long?)A.MEISAI_NO).ToList();

            if (this.MeisaiView != null)
            {
                // Union drops duplicate numbers; this does not affect the maximum, only the list
                // that getKariNo scans for gaps.
                noList = noList.Union(this.MeisaiView.Select(B => B.KanriNo)).ToList();
            }
            return this.getKariNo(noList);
        }
        #endregion
        #region データ区分が明細で、次の明細番号取得
        /// <summary>
        /// 仮明細NO、取得
        /// </summary>
        /// <returns></returns>
        public Int64? GetKariMeisaiNo()
        {
            // Unlike GetKariMeisaiNoMeisaiAll, this method has no fallback to the spread data.
            if(this.MeisaiData == null)
            {
                return null;
            }

            // 「会社CD、見積番号、明細番号」のリスト＋ビューの「管理NO」で、最大値を返す
            // 画面
            var noList = this.MeisaiData.MeisaiList
                .Select(A => A.MEISAI_NO ?? A.KARI_MEISAI_NO).ToList();

            if (this.MeisaiView != null)
            {
                noList = noList.Union(this.MeisaiView.Select(B => B.KanriNo)).ToList();
            }

            return this.getKariNo(noList);
        }
        /// <summary>
        /// 仮明細NO、取得
        /// </summary>
        /// <returns>次のNO</returns>
        private Int64? getKariNo(IEnumerable<Int64?> noList)
        {
            // Max over nullable values skips nulls; DefaultIfEmpty(0) only applies to an empty
            // list. Example: {3, 7, null} gives 7, so 8 is returned; an empty list gives 0, so 1
            // is returned; a list holding only nulls gives null, and null + 1 is null.
            Int64? max = noList.DefaultIfEmpty(0).Max();
            // Adding one to Int64.MaxValue would overflow, so instead the lowest unused positive
            // number is searched for. Example: {1, 2, Int64.MaxValue} returns 3.
            if (max == Int64.MaxValue)
            {
                for (Int64 i = 1;; i++)
                {
                    if (noList.Contains(i) == false)
                    {
                        return i;
                    }
                }
            }
            return max + 1;
        }
        #endregion
        #region 次の詳細明細番号取得
        /// <summary>
        /// 仮詳細明細NO、取得
        /// </summary>
        /// <returns>次のNO</returns>
        private Int64? getKariIshikiMeisaiNo()
        {
            // 「会社CD、見積番号、明細番号」のリスト＋ビューの「管理NO」で、最大値を返す
            var noList = this.MeisaiData.IshikiDetailList
                .Select(A => A.MEISAI_NO ?? A.KARI_MEISAI_NO);
            // Same maximum-plus-one rule as getKariNo over IshikiDetailList, with an empty list
            // giving 1; there is no search for gaps here.
            Int64? max = noList.DefaultIfEmpty(0).Max();
            return max + 1;
        }
        #endregion
        #region 汎用名称の取得
        /// <summary>
        /// 汎用名称を返す
        /// </summary>
        /// <param name="categoryNo">カテゴリ番号</param>
        /// <param name="meishoKbn">名称区分</param>
        /// <returns>汎用名称</returns>
        public String GetHenyoName(Int32? categoryNo, Int32? meishoKbn)
        {
            // Both the category and the name kind must match; DefaultIfEmpty makes First return
            // null instead of throwing when no entry matches.
            return this.MitsumoriInitData.HanyoNameList
                .Where(A => A.CATEGORY_NO == categoryNo && A.HANYO_MEISHO_KBN == meishoKbn)
                .Select(A => A.HANYO_NM)
                .DefaultIfEmpty().First();
        }
        #endregion
        #region 次の行NO取得
        /// <summary>
        /// 内訳行NO取得
        /// </summary>
        /// <param name="idx">行index</param>
        /// <returns>内訳行NO</returns>
        public Int32 GetUchiwakeNextRowNo(Int32 idx)
        {
            // The base row for idx comes from GetUchiwakeViewKihon; without one, the next row is
            // simply the one after idx.
            UdtIOUchiwakeInf udtKihon = this.GetUchiwakeViewKihon(idx);
            if (udtKihon == null)
            {
                return idx + 1;
            }
			// 見積番号+内訳NO
            var dicList = this.UchiwakeView
                    .Select((n, index) => new
                    {
                        index,
                        n
                    })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(A => A.Value.KanriNo ==
                        (udtKihon.UCHIWAKE_NO != null ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO))
                    .Select(A => A.Key);
            int maxIndex = dicList.Max();
            return maxIndex + 1;
        }
        /// <summary>
        /// 明細行No取得
        /// </summary>
        /// <param name="idx">行index</param>
        /// <returns>明細行NO</returns>
        public Int32 GetMeisaiNextRowNo(Int32 idx)
        {
            // Same logic as GetUchiwakeNextRowNo, applied to MeisaiView and the MEISAI_NO /
            // KARI_MEISAI_NO of the base row from GetMeisaiViewKihon.
            UdtIOMeisaiInf udtKihon = this.GetMeisaiViewKihon(idx);
            if (udtKihon == null)
            {
                return idx + 1;
            }
			// 見積番号+内訳NO
            var dicList = this.MeisaiView
                    .Select((n, index) => new
                    {
                        index,
                        n
                    })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(A => A.Value.KanriNo ==
                        (udtKihon.MEISAI_NO != null ? udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO))
                    .Select(A => A.Key);
            int maxIndex = dicList.Max();
            return maxIndex + 1;
        }
        #endregion
        #region 明細行番号取得
        /// <summary>
        /// 内訳明細行番号の取得
        /// </summary>
        /// <returns>内訳明細行番号リスト</returns>
        public IEnumerable<KeyValuePair<Int32, VmUchiwakeView>> GetUchiwakeMainRowWithNo(bool withNewRow)
        {
            Int32? edaban = this.GetMainRowEdaban();

            // Keeps rows that are not type "T" and belong to the current branch number; with
            // withNewRow false only rows in state "D" remain, with true every state is kept. Pairs
            // come back in ascending row position.
            var rowIdxList = this.UchiwakeView
                    .Select((n, index) => new
                    {
                        index,
                        n
                    })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(A =>
                        A.Value.KanriRowType != "T" &&
                        A.Value.KanriRowEdaban == edaban && (
                            (withNewRow) ||
                            (A.Value.KanriRowState == "D" && withNewRow == false)
                        )
                    )
                    .OrderBy(A => A.Key);
            return rowIdxList.ToList();
        }
        /// <summary>
        /// 明細明細行番号の取得
        /// </summary>
        /// <returns>明細明細行番号リスト</returns>
        public IEnumerable<KeyValuePair<Int32, VmMeisaiView>> GetMeisaiMainRowWithNo(bool withNewRow)
        {
            Int32? edaban = this.GetMainRowEdaban();
            var dic = new Dictionary<int, VmMeisaiView>();
            // The loop adds rows in ascending position, applying the same filter as
            // GetUchiwakeMainRowWithNo.
            for (Int32 i = 0, cnt = this.MeisaiView.Count; i < cnt; i++)
            {
                VmMeisaiView vmView = this.MeisaiView[i];
                if (vmView.KanriRowType != "T" &&
                    vmView.KanriRowEdaban == edaban && (
                        (withNewRow) ||
                        (vmView.KanriRowState == "D")
                    )
                    )
                {
                    dic.Add(i, vmView);
                }
            }
            // setInsRowIdx receives the filtered dictionary before the result is copied into a
            // list.
            this.setInsRowIdx(dic);
            return dic.AsEnumerable().ToList();
        }
        #endregion
        #region 内訳/明細ビューのrowIndex取得
        /// <summary>
        /// 内訳/明細ビューのrowIndex取得
        /// </summary>
        /// <param name="no">管理NO</param>
        /// <returns>rowIndex</returns>
        public Int32? GetRowIdx(Int64? no)
        {
            Int32? rowIdx = null;
            Int32? edaban = this.GetMainRowEdaban();
            // Which view is searched follows DataKbn; any other kind, or a missing view, yields
            // null.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (this.UchiwakeView == null)
                    {
                        return rowIdx;
                    }

                    // 内訳
                    var dicUchiwake = this.UchiwakeView
                        .Select((n, index) => new
                        {
                            index,
                            n
                        })
                        .ToDictionary(n => n.index, n => n.n);

                    // Nullable equality treats two nulls as equal, so a null no matches rows whose
                    // KanriNo is null. Only the first match, the lowest position, is kept.
                    var tmpListUch =
                        dicUchiwake.Where(A =>
                            A.Value.KanriNo == no &&
                            A.Value.KanriRowType != "T" &&
                            A.Value.KanriRowEdaban == edaban).ToArray();
                    if (tmpListUch.Count() > 0)
                    {
                        rowIdx = tmpListUch.First().Key;
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (this.MeisaiView == null)
                    {
                        return rowIdx;
                    }
                    // The loop stops at the first match, giving the same lowest-position result as
                    // the Uchiwake branch.
                    for (Int32 i = 0, cnt = this.MeisaiView.Count; i < cnt; i++)
                    {
                        VmMeisaiView vmView = this.MeisaiView[i];
                        if (vmView.KanriNo == no &&
                            vmView.KanriRowType != "T" &&
                            vmView.KanriRowEdaban == edaban)
                        {
                            rowIdx = i;
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return rowIdx;

        }
        /// <summary>
        /// 明細ビューのrowIndex取得
        /// </summary>
        /// <param name="vmView">明細ビュー</param>
        /// <returns>rowIndex</returns>
        public Int32? GetRowIdx(VmMeisaiView vmView)
        {
            Int32? rowIdx = null;
            // Matching uses VmMeisaiView.Equals, not KanriNo, and returns the first equal row's
            // position or null.
            for (Int32 i = 0, cnt = this.MeisaiView.Count; i < cnt; i++)
            {
                VmMeisaiView viewModel = this.MeisaiView[i];
                if (viewModel.Equals(vmView))
                {
                    rowIdx = i;
                    break;
                }
            }
            return rowIdx;
        }
        #endregion

        #region 内訳ビュー/明細ビューの上行取得

        /// <summary>
        /// 内訳ビュー/明細ビューの上行取得
        /// </summary>
        /// <param name="no">管理NO</param>
        /// <returns>内訳ビュー</returns>
        public VmUchiwakeView GetUchiwakeViewUpperRow(Int64? no)
        {
            // The index comes from GetRowIdx, so it refers to whichever view DataKbn selects and
            // to the current branch number; a missing row returns null without calling
            // GetUchiwakeViewUpperByIdx.
            Int32? idx = this.GetRowIdx(no);
            if (idx == null)
            {
                return null;
            }
            return this.GetUchiwakeViewUpperByIdx(idx);
        }
        #endregion
    }
}
