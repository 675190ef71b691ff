/*
 * Maps each screen view type onto the number of E010_MitsumoriCommon.VIEW_TYPE, so a cast between
 * the two enums through int keeps the same meaning; FURIWAKE pairs with TWO_RECORD and TAN with
 * SINGLE.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積画面の表示形式（ViewModel.ViewType の値。E010_MitsumoriCommon.VIEW_TYPE と同じ番号）
    /// </summary>
    public static class E010_MitsumoriVM
    {
        public enum VIEW_TYPE : int
        {
            /// <summary>単独表欄付</summary>
            TAN = (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE,
            /// <summary>摘要行付</summary>
            TEKIYO = (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO,
            /// <summary>従来（複数）</summary>
            MULTI = (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI,
            /// <summary>振分（2行）</summary>
            FURIWAKE = (int)E010_MitsumoriCommon.VIEW_TYPE.TWO_RECORD,
        }
    }
}
