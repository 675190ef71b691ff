/*
 * Counts search-text hits in one record that may be replaced, and returns the total. Nothing is
 * searched unless the first search text box has text. The level stored on the search table picks
 * the record kind: level 0 reads an uchiwake record and a non-zero level reads a meisai record.
 * For that kind, the code builds a detail list and a joined tekiyo list. It then runs each search
 * condition of the matching level through a chain of independent checks on the option it selects,
 * adding each per-field method's returned count to one running total. A matching meisai condition
 * for the part name can also await a master lookup that writes the part code back into the record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{

    /// <summary>
    /// 内貨内訳明細検索ウィンドウ
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku
    {
        /// <summary>
        ///     検索処理
        /// </summary>
        /// <param name="replaceData">置換データ-</param>
        private async Task<int> Search(object replaceData)
        {
            // HitCountのクリア
            var hitCount = 0;

            // 検索文字列が入力されている場合のみ
            if (!string.IsNullOrEmpty(kensakuMojiretsu1C.Text))
            {
                // Each detail row appears here once when at least one condition has level 0;
                // otherwise the list is empty.
                List<UdtIOUchiwakeDetail> uchiMeiMappingInfos;

                // 検索対象
                if (searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                {
                    // The record kind comes from the table level, not from the object passed in,
                    // so a meisai record arriving here fails the cast and nothing is searched.
                    var uchiData = replaceData as DObjUchiwakeRec;
                    if (uchiData != null)
                    {
                        // 内訳内訳のみでリストを作成
                        uchiMeiMappingInfos = (uchiData.UchiwakeDetail
                                                                      .Where(uchi => searchJyoken.UchiMeiSearchJoukenList.Any(search => search.TAISHO_KAISO == 0))).ToList();

                        // 内訳摘要の結合
                        var uchiMeiTekiyoMappingInfos = (uchiMeiMappingInfos.SelectMany(uchi => uchiData.UchiwakeTekiyo, (uchi, tekiyo) => new { uchi, tekiyo })
                                                                      .Where(chk => chk.tekiyo.GYO_NO == chk.uchi.GYO_NO)
                                                                      .Select(z => z.tekiyo)).ToList();

                        // The conditions are filtered on the same level as the list above. The
                        // loop runs once per condition.
                        var uchiJoken = searchJyoken.UchiMeiSearchJoukenList.Where(chk => chk.TAISHO_KAISO == 0).ToList();

                        foreach (var search in uchiJoken)
                        {
                            // Either name option sends the same detail list to meishoSearch, so
                            // selecting both searches that list twice.
                            if (search.JOKEN_SHITEI_INPUT == UCHIWAKE_NM || search.JOKEN_SHITEI_INPUT == MEISAI_NM)
                            {
                                hitCount += meishoSearch(uchiMeiMappingInfos);
                            }

                            // The joined tekiyo list is passed as built, so one tekiyo row can be
                            // searched as many times as it was paired.
                            if (search.JOKEN_SHITEI_INPUT == TEKIYO_NM)
                            {
                                // Summary rows are joined to detail rows on GYO_NO. A summary row
                                // is repeated once for each detail entry with the same line
                                // number.
                                hitCount += tekiyoSearch(uchiMeiTekiyoMappingInfos);
                            }

                            // Each of these checks is a separate if, so a condition whose option
                            // equals several constants adds the count of every matching method.
                            if (search.JOKEN_SHITEI_INPUT == TANI_NM)
                            {
                                hitCount += taniSearch(uchiMeiMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == BIKO)
                            {
                                hitCount += bikoSearch(uchiMeiMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == KIGO_NM)
                            {
                                hitCount += kigoSearch(uchiMeiMappingInfos);
                            }

                            // From here on the target is the single UchiwakeInf header object, not
                            // the detail list. These checks still run when the detail list is
                            // empty.
                            if (search.JOKEN_SHITEI_INPUT == UCHIWAKE_COMMENT)
                            {
                                hitCount += uchiCommentSearch(uchiData.UchiwakeInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == UCHIWAKE_SHIWAKE)
                            {
                                hitCount += uchiShiwakeSearch(uchiData.UchiwakeInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE1_TXT)
                            {
                                hitCount += uchiUserCd1Search(uchiData.UchiwakeInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE2_TXT)
                            {
                                hitCount += uchiUserCd2Search(uchiData.UchiwakeInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE3_TXT)
                            {
                                hitCount += uchiUserCd3Search(uchiData.UchiwakeInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE4_TXT)
                            {
                                hitCount += uchiUserCd4Search(uchiData.UchiwakeInf);
                            }

                            // The fifth user code is the last option for uchiwake records; a
                            // condition with any other option adds nothing.
                            if (search.JOKEN_SHITEI_INPUT == USER_CODE5_TXT)
                            {
                                hitCount += uchiUserCd5Search(uchiData.UchiwakeInf);
                            }
                        }
                    }
                }
                else
                {
                    // Every table level other than 0 comes here, but only level-1 details and
                    // conditions are used below. If the table level is 2 and the conditions are at
                    // level 2, the loop has nothing to run.
                    var meiData = replaceData as DObjMeisaiRec;
                    if (meiData != null)
                    {
                        // 明細のみでリストを作成
                        var meiMeiMappingInfos = (meiData.MeisaiDetail
                                                   .Where(mei => searchJyoken.UchiMeiSearchJoukenList.Any(search => search.TAISHO_KAISO == 1))).ToList();

                        // 明細摘要の結合
                        var meiTekiyoMappingInfos = (meiMeiMappingInfos.SelectMany(mei => meiData.MeisaiTekiyo, (mei, tekiyo) => new {mei, tekiyo})
                                                   .Where(chk => chk.tekiyo.GYO_NO == chk.mei.GYO_NO)
                                                   .Select(z => z.tekiyo)).ToList();

                        // Meisai conditions use the same dispatch as uchiwake ones, with extra
                        // options for part name, maker, name code and tekiyo code.
                        var uchiMeiJoken = searchJyoken.UchiMeiSearchJoukenList.Where(chk => chk.TAISHO_KAISO == 1).ToList();


                        foreach (var search in uchiMeiJoken)
                        {
                            // 部位コードを取得する場合検索キーが存在する場合は
                            // 部位マスタから検索する
                            if (search.JOKEN_SHITEI_INPUT == BUI_NM)
                            {
                                // Part name is searched on the MeisaiInf header, not on the detail
                                // list.
                                hitCount += buiSearch(meiData.MeisaiInf);

                                // 部位名が検索対象で検索データ>0、且つ
                                // 該当した検索の部位名が空白でない時
                                // 部位コードマスタ検索
                                if (hitCount > 0 && !string.IsNullOrEmpty(meiData.MeisaiInf.BUI_NM))
                                {
                                    // The test above reads the running hitCount, so hits from
                                    // conditions handled earlier in this loop also let the lookup
                                    // run even when buiSearch returned 0. BUI_NM is read after
                                    // buiSearch returns, and the awaited master result overwrites
                                    // BUI_CD. This is the only await, so every other path finishes
                                    // without yielding.
                                    meiData.MeisaiInf.BUI_CD = await getMasterKbn(meiData.MeisaiInf.BUI_NM);
                                }
                            }

                            // Part-name handling comes before these checks in each pass, so a code
                            // written back above is already in place when later conditions run.
                            if (search.JOKEN_SHITEI_INPUT == UCHIWAKE_NM || search.JOKEN_SHITEI_INPUT == MEISAI_NM)
                            {
                                hitCount += meishoSearch(meiMeiMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == TEKIYO_NM)
                            {
                                // As on the uchiwake side, repeated tekiyo rows from the GYO_NO
                                // join are searched once per pairing.
                                hitCount += tekiyoSearch(meiTekiyoMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == TANI_NM)
                            {
                                hitCount += taniSearch(meiMeiMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == BIKO)
                            {
                                hitCount += bikoSearch(meiMeiMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == KIGO_NM)
                            {
                                hitCount += kigoSearch(meiMeiMappingInfos);
                            }

                            if (search.JOKEN_SHITEI_INPUT == MAKER_NM)
                            {
                                // Maker is a header field that exists only for meisai, so a maker
                                // condition at level 0 adds nothing.
                                hitCount += makerSearch(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == MEISAI_COMMENT)
                            {
                                // The meisai comment, journal and user-code checks below all
                                // target the MeisaiInf header, as their uchiwake counterparts
                                // target UchiwakeInf.
                                hitCount += meiCommentSearch(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == MEISAI_SHIWAKE)
                            {
                                hitCount += meiShiwakeSearch(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE1_TXT)
                            {
                                hitCount += meiUserCd1Search(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE2_TXT)
                            {
                                hitCount += meiUserCd2Search(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE3_TXT)
                            {
                                hitCount += meiUserCd3Search(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE4_TXT)
                            {
                                hitCount += meiUserCd4Search(meiData.MeisaiInf);
                            }

                            if (search.JOKEN_SHITEI_INPUT == USER_CODE5_TXT)
                            {
                                // The fifth user code follows the same pattern as codes one to
                                // four, with no extra step.
                                hitCount += meiUserCd5Search(meiData.MeisaiInf);
                            }

                            // 明細名称コード
                            if (search.JOKEN_SHITEI_INPUT == MEISHO_CD)
                            {
                                // The name-code search targets the header, separate from the name
                                // search on the detail list.
                                hitCount += meiMeishoCdSearch(meiData.MeisaiInf);
                            }

                            // 摘要 明細摘要のみ
                            if (search.JOKEN_SHITEI_INPUT == TEKIYO_CD)
                            {
                                // The tekiyo code is read from MeisaiInf rather than the joined
                                // tekiyo list, so repeated tekiyo rows do not multiply this count.
                                hitCount += meiTekiyoCdSearch(meiData.MeisaiInf);
                            }

                        }
                    }
                }
            }

            // This is 0 when the search text is empty, when the record type does not match, or
            // when no condition hits. When both name options are selected, the total can be
            // larger than the number of distinct matching fields.
            return hitCount;
        }
    }
}
