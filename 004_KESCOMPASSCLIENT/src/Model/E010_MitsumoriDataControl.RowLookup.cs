/*
 * Gives callers short forms of the data control's row lookups. Each public method here forwards to
 * the overload of the same name that takes one more boolean argument, always passing true, and
 * returns that result unchanged. None of them keeps state or touches the spread beyond what the
 * forwarded call does, so their behaviour rests entirely on those overloads.
 */
using System.Collections.Generic;
using System.Linq;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（画面に出ている行の取得：新規行を含む）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>指定行の明細のメイン行（新規行を含む）</summary>
        public VmMeisaiView GetMeisaiViewMainRow(int idx)
        {
            return GetMeisaiViewMainRow(idx, true);
        }

        /// <summary>指定行の内訳のメイン行（新規行を含む）</summary>
        public VmUchiwakeView GetUMainViewByRowIdx(KSpreadGrid kSpread, int rowIdx)
        {
            return GetUMainViewByRowIdx(kSpread, rowIdx, true);
        }

        /// <summary>内訳のメイン行と行番号（新規行を含む）</summary>
        public IEnumerable<KeyValuePair<int, VmUchiwakeView>> GetUchiwakeMainRowWithNo()
        {
            return GetUchiwakeMainRowWithNo(true);
        }

        /// <summary>明細のメイン行と行番号（新規行を含む）</summary>
        public Dictionary<int, VmMeisaiView> GetMeisaiMainRowWithNo()
        {
            // The boolean overload's key-value pairs are copied into a new dictionary keyed by row
            // number. If the same row number ever appeared twice, ToDictionary would throw an
            // ArgumentException rather than keep one of them.
            return GetMeisaiMainRowWithNo(true).ToDictionary(A => A.Key, A => A.Value);
        }

        /// <summary>指定範囲の内訳（新規行を含む）</summary>
        public IEnumerable<VmUchiwakeView> GetUchiwakeViewList(int rowIdx, int rowCount)
        {
            return GetUchiwakeViewList(rowIdx, rowCount, true);
        }

        /// <summary>指定範囲の明細（新規行を含む）</summary>
        public IEnumerable<VmMeisaiView> GetMeisaiViewList(int rowIdx, int rowCount)
        {
            return GetMeisaiViewList(rowIdx, rowCount, true);
        }

        /// <summary>指定行の内訳のメイン行（新規行を含む）</summary>
        public VmUchiwakeView GetUchiwakeViewMainRow(int idx)
        {
            return GetUchiwakeViewMainRow(idx, true);
        }

        /// <summary>指定行のメイン行（新規行を含む）</summary>
        public VmSpreadViewBase GetMainViewByRowIdx(KSpreadGrid kSpread, int rowIdx)
        {
            return GetMainViewByRowIdx(kSpread, rowIdx, true);
        }

        /// <summary>指定行の明細のメイン行（新規行を含む）</summary>
        public VmMeisaiView GetMMainViewByRowIdx(KSpreadGrid kSpread, int rowIdx)
        {
            return GetMMainViewByRowIdx(kSpread, rowIdx, true);
        }

        /// <summary>指定範囲の内訳（新規行を含む）</summary>
        public IEnumerable<VmUchiwakeView> GetUchiwakeViewByRange(int rowIdx, int rowCount)
        {
            return GetUchiwakeViewByRange(rowIdx, rowCount, true);
        }

        /// <summary>指定範囲の明細（新規行を含む）</summary>
        public IEnumerable<VmMeisaiView> GetMeisaiViewByRange(int rowIdx, int rowCount)
        {
            return GetMeisaiViewByRange(rowIdx, rowCount, true);
        }

        /// <summary>スプレッドで選択されている最初の範囲（選択が無い時は空）</summary>
        public SpreadIndex GetSpreadIndex(KSpreadGrid kSpread)
        {
            // Only the first selected range is used. With no selection, FirstOrDefault yields the
            // element type's default value, and that value goes to the two-argument overload,
            // which decides what the result is.
            return GetSpreadIndex(kSpread, kSpread.SelectedRanges.FirstOrDefault());
        }
    }
}
