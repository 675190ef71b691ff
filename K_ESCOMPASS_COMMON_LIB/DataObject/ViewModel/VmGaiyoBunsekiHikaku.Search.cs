/*
 * Refreshes the search-result state of the overview-analysis comparison view model: the raw
 * property results, the graph rows built from them, and the generation master entries filtered by
 * branch and estimate category.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 概要分析比較: 検索結果と世代管理コンボの更新
    /// </summary>
    public partial class VmGaiyoBunsekiHikaku
    {
        /// <summary>
        /// 物件の検索結果を差し替えます
        /// </summary>
        public void UpdateSearchResultBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            // ToList enumerates the incoming sequence once and stores a snapshot, so later changes
            // to a source query do not alter the result; a null argument throws.
            this.BukenSearcResult = bukenList.ToList();
        }

        /// <summary>
        /// グラフ出力の検索結果を差し替えます (物件ごとに1行、出力チェックなし)
        /// </summary>
        public void UpdateSearchResultGraphList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            // Builds a fresh collection with one row per property, in input order, copying the
            // display figures and keeping the source object in BUKEN_INF; the setter replaces the
            // whole collection, so old rows are dropped.
            this.OutputGraphData = new ObservableCollection<VmOutputGraph>(bukenList.Select(x => new VmOutputGraph
            {
                BUKEN_NO = x.BUKEN_NO,
                BUKEN_NM_1 = x.BUKEN_NM_1,
                NOBEYUKA_MENSEKI = x.NOBEYUKA_MENSEKI,
                OYA_BUKEN_FLG = x.OYA_BUKEN_FLG,
                MOTO_KG = x.MOTO_KG,
                TEI_KG = x.TEI_KG,
                MOTO_KG_ZEI_KOMI = x.MOTO_KG_ZEI_KOMI,
                TEI_KG_ZEI_KOMI = x.TEI_KG_ZEI_KOMI,
                MOTO_TSUBO_TANKA = x.MOTO_TSUBO_TANKA,
                TEI_TSUBO_TANKA = x.TEI_TSUBO_TANKA,
                BUKEN_INF = x,
            }));
        }

        /// <summary>
        /// 支店と見積区分に合う世代管理を返します (未指定の条件では絞り込まない)
        /// </summary>
        public IEnumerable<UdtMstSedaiKanri> QueryComboData(string shitenCd, int? mitsumorikiKbn)
        {
            // Null master data is treated as empty, and a null or empty branch code or a null
            // category skips its filter. For example, "01" with a null category returns every
            // entry for branch 01.
            return (this.MasterGenerationComboData ?? new List<UdtMstSedaiKanri>())
                .Where(x => string.IsNullOrEmpty(shitenCd) || x.SHITEN_CD == shitenCd)
                .Where(x => mitsumorikiKbn == null || x.MITSUMORIKI_KBN == mitsumorikiKbn)
                .ToList();
        }
    }
}
