/*
 * Packs the arguments of a request to move an estimate heading into a plain property bag. The
 * target heading is described by MitsumoriNo, BunruiSectionId, BunruiId and BunruiIdSaisho. The
 * dragged heading is described by the Drag* counterparts. The builder copies each argument to the
 * property of the same name with no checks, so nulls pass through as nulls.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積の操作の依頼の内容を作る
    /// </summary>
    public static class Communication
    {
        /// <summary>
        /// 見出しの移動の依頼の内容
        /// </summary>
        public class HeaderMoveData
        {
            public string SessionGuid { get; set; }
            public int? MitsumoriNo { get; set; }
            public string BunruiSectionId { get; set; }
            public string BunruiId { get; set; }
            /// <summary>
            /// Only the target side carries BunruiIdSaisho; there is no Drag counterpart.
            /// </summary>
            public string BunruiIdSaisho { get; set; }
            public int? DragMitsumoriNo { get; set; }
            public string DragBunruiSectionId { get; set; }
            public string DragBunruiId { get; set; }
        }

        /// <summary>
        /// 見出しの移動（移動先の見出しと、移動する見出し）の依頼の内容を作る
        /// </summary>
        public static HeaderMoveData BuildHeaderMoveData(string sessionGuid, int? mitsumoriNo, string bunruiSectionId, string bunruiId, string bunruiIdSaisho,
            int? dragMitsumoriNo, string dragBunruiSectionId, string dragBunruiId)
        {
            // Arguments map one-to-one in order, so swapping the target and drag values at the
            // call site silently swaps the two headings.
            return new HeaderMoveData
            {
                SessionGuid = sessionGuid,
                MitsumoriNo = mitsumoriNo,
                BunruiSectionId = bunruiSectionId,
                BunruiId = bunruiId,
                BunruiIdSaisho = bunruiIdSaisho,
                DragMitsumoriNo = dragMitsumoriNo,
                DragBunruiSectionId = dragBunruiSectionId,
                DragBunruiId = dragBunruiId,
            };
        }
    }
}
