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
            // Only rows whose OYA_BUKEN_FLG is null are priced. ToArray takes a snapshot so the
            // list can change during the awaits without breaking the loop.
            foreach (var pjBuken in pjBukenList.Where(item => item.OYA_BUKEN_FLG == null).ToArray())
            {
                // The window may have closed while the previous request was awaited; stop before
                // sending another request or writing to its rows.
                if (!IsLoaded)
                {
                    return;
                }
                var BukenSum = await getKagamiKingaku(pjBuken);
                // Checked again after the await because the window can close while the server call
                // is in flight.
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
                    // A null floor area becomes 0 so the division below is skipped and both
                    // per-tsubo prices are stored as 0 instead of throwing.
                    Decimal? nobeyukaMensekiTsubo = pjBuken.NOBEYUKA_MENSEKI == null ? 0
                                                       : ChangeValueUtility.ChangeArea((decimal)pjBuken.NOBEYUKA_MENSEKI);
                    if (nobeyukaMensekiTsubo.HasValue
                        && nobeyukaMensekiTsubo.Value != new decimal(0))
                    {
                        // Dividing a null total by a non-zero area yields null, so a failed server
                        // lookup leaves the per-tsubo price null rather than 0.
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
            // Always true; failed lookups surface as null totals on the rows, not in this result.
            return true;
        }



    }

}
