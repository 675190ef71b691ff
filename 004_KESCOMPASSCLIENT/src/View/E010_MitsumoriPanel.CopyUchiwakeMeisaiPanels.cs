/*
 * Static filter and projection helpers for results of copying detail panels. They keep panels that
 * are not closed, keep write results that were given a MEISAI_NO, and take that number out as a
 * nullable parent detail number.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 内訳明細コピーの対象パネルと結果
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 閉じていないパネル
        /// </summary>
        private static bool WhereNoOutput(DObjMitsumoriPanel panel)
        {
            return !panel.IsClosed;
        }

        /// <summary>
        /// 明細Noが採番された書込結果
        /// </summary>
        private static bool WhereOutputPanel(UdtWriteMitsumoriRet ret)
        {
            // A null MEISAI_NO means no number was assigned, so that write result is dropped.
            return ret.MEISAI_NO != null;
        }

        /// <summary>
        /// 書込結果の明細No (親明細No)
        /// </summary>
        private static long? SelectOyaMeisaiNo(UdtWriteMitsumoriRet ret)
        {
            return ret.MEISAI_NO;
        }
    }
}
