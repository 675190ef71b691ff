using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力画面の表示形式（ViewModel.ViewType の値）の呼び名
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 画面の種類（ViewModel.ViewType の値）
        /// </summary>
        public static class DM_Type
        {
            /// <summary>見積</summary>
            public const int Mitsumori = E010_MitsumoriCommon.ViewType.MITSUMORI;
            /// <summary>更新費（どのファイルにも値がない：表示形式の既知の値の次とした）</summary>
            public const int Koushinhi = 37;
            /// <summary>比較（どのファイルにも値がない：表示形式の既知の値の次とした）</summary>
            public const int Hikaku = 38;
        }

        /// <summary>
        /// 貼付先の表示形式（ViewModel.ViewType の値）
        /// </summary>
        public enum E010_VIEW_TYPE : int
        {
            /// <summary>単独表欄付（1明細1行）</summary>
            UCHI = (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE,
            /// <summary>摘要行付（1明細1行）</summary>
            MEISAI = (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO,
            /// <summary>従来（1明細2行）</summary>
            UCHI_OPT = (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI,
            /// <summary>2行（1明細2行）</summary>
            MEISAI_OPT = (int)E010_MitsumoriCommon.VIEW_TYPE.TWO_RECORD,
        }
    }
}
