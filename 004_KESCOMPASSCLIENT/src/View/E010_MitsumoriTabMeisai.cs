namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 明細の見積タブ情報(明細の MITSUMORI_TAB の値)
    /// </summary>
    public sealed class E010_MitsumoriTabMeisai
    {
        /// <summary>
        /// 明細基本のスプレッド種類
        /// </summary>
        public string MKHN_SPREAD_TYPE { get; set; }

        /// <summary>
        /// 明細の MITSUMORI_TAB の値から見積タブ情報を作る
        /// </summary>
        /// <param name="mitsumoriTab">MITSUMORI_TAB の値(スプレッド種類)</param>
        public static explicit operator E010_MitsumoriTabMeisai(string mitsumoriTab)
        {
            return new E010_MitsumoriTabMeisai { MKHN_SPREAD_TYPE = mitsumoriTab };
        }
    }
}
