namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面共通の表示区分
    /// </summary>
    public static class CmnDsp
    {
        /// <summary>
        /// 画面部品
        /// </summary>
        public static class CmnCtlClass
        {
            /// <summary>
            /// 項目見出し
            /// </summary>
            public static class FkCtlClass
            {
                /// <summary>
                /// 見出しの種類（CaptionChangeUtility.CaptionChange の名称区分）
                /// </summary>
                public enum ControlType
                {
                    /// <summary>提出掛率の項目見出し（提出掛率マスタの出力と同じ 8650）</summary>
                    FKLABEL = 8650,
                }
            }
        }
    }
}
