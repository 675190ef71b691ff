/*
 * Holds the detail sheet format on display and the summaries listed on survey sheet (2), which are
 * taken from the detail summaries that were read.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細詳細の様式と調査票（２）の判定摘要
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>表示中の明細詳細の様式</summary>
        private E010_MitsumoriCommon.MEISAI_DETAIL_YOUSHIKI yousikimeisai { get; set; }

        /// <summary>調査票（２）に載せる明細摘要</summary>
        private List<UdtIOMeisaiTekiyo> hanteiTekiyoList { get; set; } = new List<UdtIOMeisaiTekiyo>();

        /// <summary>
        /// 読込んだ明細に紐づく明細摘要を、調査票（２）の判定摘要として取得します
        /// </summary>
        private void GetHanteiTekiyoList()
        {
            // A null source gives an empty list. ToList builds a new list, so adding to or
            // removing from this list leaves originalMeisaiTekiyo's list unchanged.
            this.hanteiTekiyoList = (this.originalMeisaiTekiyo ?? Enumerable.Empty<UdtIOMeisaiTekiyo>()).ToList();
        }
    }
}
