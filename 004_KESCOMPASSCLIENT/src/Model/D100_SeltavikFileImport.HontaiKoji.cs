/*
 * Works out the unit price of a main-work row from the import rows and holds the per-item
 * free-input length table and the shared calculator instance. The nested helper scans the detail
 * rows for the direct children of the given row, sums their amounts, and returns the passed price
 * unchanged when there are no children.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// セルタビック取込：本体工事の追加に使う項目
    /// </summary>
    public partial class D100_SeltavikFileImport
    {
        /// <summary>
        /// 自由入力の桁数を持つ項目
        /// </summary>
        private enum RESOURCES
        {
            /// <summary>単位コード</summary>
            TANI_CD,
        }

        /// <summary>
        /// 項目ごとの自由入力の桁数
        /// </summary>
        private readonly Dictionary<string, int> FREE_LENGTH = new Dictionary<string, int>();

        /// <summary>
        /// 取込共通の計算
        /// </summary>
        private readonly SeltavikTorikomiCommon torikomiCommon = new SeltavikTorikomiCommon();

        /// <summary>
        /// 取込共通の計算
        /// </summary>
        private class SeltavikTorikomiCommon
        {
            /// <summary>
            /// 本体工事の単価：本体の下に付いた内訳の金額の合計。下に内訳がなければ渡された単価。
            /// </summary>
            public decimal? CalcSeltavikHontai(DObjSeltavikFileWorkM hontai, DObjSeltavikFileWorkB buken,
                IEnumerable<DObjSeltavikFileWorkM> meisaiList, decimal? tanka)
            {
                // A child is any other row with UchiwakeMeisai 0 whose OyaUchiwakeNo equals this
                // row's UchiwakeNo. Only direct children count, not deeper levels, and the
                // reference check stops a row that names itself as its own parent from being
                // counted.
                var children = meisaiList.Where(x => !ReferenceEquals(x, hontai)
                                                     && x.UchiwakeMeisai == 0
                                                     && x.OyaUchiwakeNo == hontai.UchiwakeNo).ToArray();
                if (children.Length == 0)
                {
                    return tanka;
                }
                // A child with no KingakuD adds 0, so children of 1200, null and 300 give 1500.
                return children.Sum(x => x.KingakuD.GetValueOrDefault());
            }
        }
    }
}
