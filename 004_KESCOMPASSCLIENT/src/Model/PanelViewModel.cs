/*
 * Gives the panel view forms the names M1, M2, S1 and S2, each numbered from
 * E010_MitsumoriCommon.VIEW_TYPE.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積パネルの表示形式（ViewModel.ViewType の値。E010_MitsumoriCommon.VIEW_TYPE と同じ番号）
    /// </summary>
    public static class PanelViewModel
    {
        /// <summary>
        /// Each member's int equals the VIEW_TYPE member it is set from, so converting between the
        /// two needs only a cast.
        /// </summary>
        public enum VIEW_TYE : int
        {
            /// <summary>大行（デフォルト）：1明細1行</summary>
            M1 = (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE,
            /// <summary>大行（ワイド）：1明細1行</summary>
            M2 = (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO,
            /// <summary>小計階層1：1明細2行</summary>
            S1 = (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI,
            /// <summary>小計階層2：1明細2行</summary>
            S2 = (int)E010_MitsumoriCommon.VIEW_TYPE.TWO_RECORD,
        }
    }
}
