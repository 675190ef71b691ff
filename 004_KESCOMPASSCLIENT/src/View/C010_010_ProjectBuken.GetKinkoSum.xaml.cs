/*
 * Fetches the price totals for each top-level project property from a web service and writes them,
 * along with per-area unit prices, back onto the list items. getKinkoSum and
 * getKinkoSumForThreadEx walk the items whose OYA_BUKEN_FLG is null. They await getKagamiKingaku
 * for each item in turn, so the requests run one after another. getKagamiKingaku posts the item to
 * GetKingakuKeisan, checks the returned status, and splits the result rows by MOTO_TEI_KBN into a
 * four-value tuple.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Linq.Expressions;

using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.Controls;
using Microsoft.VisualBasic;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN.Utility;

using System.Net.Http;
using System.Net.Http.Headers;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 鏡価格を取得します
        /// </summary>
        private async void getKinkoSum(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList)
        {
            // ToArray takes a snapshot of the filtered items before the first await, so the loop
            // works on a fixed set even if the source collection changes while a request is
            // pending.
            foreach (var pjBuken in pjBukenList.Where(item => item.OYA_BUKEN_FLG == null).ToArray())
            {
                // Checked before each request so that closing the window stops further service
                // calls; items already processed keep the values written to them.
                if (!IsLoaded)
                {
                    return;
                }
                var BukenSum = await getKagamiKingaku(pjBuken);
                // Checked again after the await because the window may have closed while the
                // request was pending; in that case the result is discarded and the loop ends.
                if (IsLoaded)
                {
                    // Under the DALRIVO option only one side is written: the net fields when the
                    // estimate code counts as a net property, otherwise the list fields; the other
                    // pair keeps its previous value.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                    {
                        var common = new DALRIVO_common();
                        if (common.IsTeiBuken_DALRIVO(pjBuken.MITSUMORICODE_TXT))
                        {
                            pjBuken.TEI_KG = BukenSum.Item2;
                            pjBuken.TEI_KG_ZEI_KOMI = BukenSum.Item4;
                        }
                        else
                        {
                            pjBuken.MOTO_KG = BukenSum.Item1;
                            pjBuken.MOTO_KG_ZEI_KOMI = BukenSum.Item3;
                        }
                    }
                    else
                    {
                        pjBuken.MOTO_KG = BukenSum.Item1;
                        pjBuken.TEI_KG = BukenSum.Item2;
                        pjBuken.MOTO_KG_ZEI_KOMI = BukenSum.Item3;
                        pjBuken.TEI_KG_ZEI_KOMI = BukenSum.Item4;
                    }
                    // A null floor area counts as 0, which sends the item to the branch that sets
                    // both unit prices to zero.
                    Decimal? nobeyukaMensekiTsubo = pjBuken.NOBEYUKA_MENSEKI == null ? 0
                                                       : ChangeValueUtility.ChangeArea((decimal)pjBuken.NOBEYUKA_MENSEKI);
                    // Guards the division against a zero area. Under the DALRIVO option both unit
                    // prices are still computed from the tuple, whichever amount pair was written
                    // above.
                    if (nobeyukaMensekiTsubo.HasValue
                        && nobeyukaMensekiTsubo.Value != new decimal(0))
                    {
                        // Example: Item1 of 3,000,000 over a converted area of 30 gives 100,000. A
                        // null Item1 from a failed lookup makes the lifted division yield null.
                        pjBuken.MOTO_TSUBO_TANKA = BukenSum.Item1 / nobeyukaMensekiTsubo;
                        pjBuken.TEI_TSUBO_TANKA = BukenSum.Item2 / nobeyukaMensekiTsubo;
                    }
                    else
                    {
                        pjBuken.MOTO_TSUBO_TANKA = new decimal(0);
                        pjBuken.TEI_TSUBO_TANKA = new decimal(0);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 鏡価格を取得します
        /// </summary>
        private async Task<bool> getKinkoSumForThreadEx(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList)
        {
            // Unlike getKinkoSum, this variant ignores IsLoaded and the DALRIVO option and always
            // writes all four totals.
            foreach (var pjBuken in pjBukenList.Where(item => item.OYA_BUKEN_FLG == null).ToArray())
            {
                var BukenSum = await getKagamiKingaku(pjBuken);
                {
                    pjBuken.MOTO_KG = BukenSum.Item1;
                    pjBuken.TEI_KG = BukenSum.Item2;
                    pjBuken.MOTO_KG_ZEI_KOMI = BukenSum.Item3;
                    pjBuken.TEI_KG_ZEI_KOMI = BukenSum.Item4;
                }
                // Same area handling as in getKinkoSum: a null area becomes 0 and leads to zero
                // unit prices.
                Decimal? nobeyukaMensekiTsubo = pjBuken.NOBEYUKA_MENSEKI == null ? 0
                                                   : ChangeValueUtility.ChangeArea((decimal)pjBuken.NOBEYUKA_MENSEKI);
                if (nobeyukaMensekiTsubo.HasValue
                    && nobeyukaMensekiTsubo.Value != new decimal(0))
                {
                    pjBuken.MOTO_TSUBO_TANKA = BukenSum.Item1 / nobeyukaMensekiTsubo;
                    pjBuken.TEI_TSUBO_TANKA = BukenSum.Item2 / nobeyukaMensekiTsubo;
                }
                else
                {
                    pjBuken.MOTO_TSUBO_TANKA = new decimal(0);
                    pjBuken.TEI_TSUBO_TANKA = new decimal(0);
                }
            }
            // The result never reports failure; a failed lookup shows up only as null totals on
            // the item.
            return true;
        }



        /// <summary>
        /// 鏡価格を取得する。
        /// </summary>
        /// <param name="pjBuken">物件情報</param>
        /// <returns>元データは元建鏡価格(本体)、定価鏡価格(本体)、元建鏡価格(消費税込)、定価鏡価格(消費税込)のタプル</returns>
        private async Task<Tuple<Decimal?, Decimal?, Decimal?, Decimal?>> getKagamiKingaku(UdtIOProjectBukenInf_List pjBuken)
        {

            // The shared client instance is used for every request.
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The whole list item is sent as the request payload to the amount-calculation
            // operation.
            var response = await httpClient.SendRequestAsync<UdtIOProjectBukenInf_List>(null
                                                                   , "C031_KagamiYokosho.svc/GetKingakuKeisan"
                                                                   , pjBuken);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name; any status other than
            // SUCCESS gives an all-null tuple.
            if ((ServiceStatusConstant.C031_GET_KINGAKU_KEISAN)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_KINGAKU_KEISAN)
                                                            , status) != ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.SUCCESS)
            {
                // All four values are null, so callers write null amounts onto the item.
                return new Tuple<decimal?, decimal?, decimal?, decimal?>(null, null, null, null);
            }

            //戻り値をもらう
            var ret = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>(response).ToArray();

            // A successful call that returns no rows is treated the same as a failed one.
            if (ret.Length == 0)
            {
                return new Tuple<decimal?, decimal?, decimal?, decimal?>(null, null, null, null);
            }

            var monboHontei = (decimal?)null;            //本体・見展鏡建物込み
            var serviceHontei = (decimal?)null;          //本体・サービス鏡建物込み

            var monboZeikomi = (decimal?)null;            //消費税込・見展鏡建物込み
            var serviceZeikomi = (decimal?)null;          //消費税込・サービス鏡建物込み

            // Rows with MOTO_TEI_KBN 0 supply Item1 and Item3, taking KOJI_KG as the pre-tax
            // amount and SOGOKEI_KG as the tax-included amount.
            var monboEnum = ret.Where(item => item.MOTO_TEI_KBN == 0);
            // With zero matching rows, or more than one, this pair stays null instead of one row
            // being picked.
            if (monboEnum.Count() == 1)//1件のみ
            {
                var monbo = monboEnum.First();
                monboHontei = monbo.KOJI_KG;
                monboZeikomi = monbo.SOGOKEI_KG;
            }

            // Rows with MOTO_TEI_KBN 1 supply Item2 and Item4 under the same single-row rule.
            var serviceEnum = ret.Where(item => item.MOTO_TEI_KBN == 1);
            if (serviceEnum.Count() == 1)//1件のみ
            {
                var service = serviceEnum.First();
                serviceHontei = service.KOJI_KG;
                serviceZeikomi = service.SOGOKEI_KG;
            }

            // The order matters: callers read Item1 and Item3 into the MOTO fields and Item2 and
            // Item4 into the TEI fields.
            return new Tuple<decimal?, decimal?, decimal?, decimal?>(monboHontei, serviceHontei
                                                                        , monboZeikomi, serviceZeikomi);
        }

    }

}
