namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積画面の操作
    /// </summary>
    public static class E010_MitsumotiAction
    {
        /// <summary>
        /// 操作のキー
        /// </summary>
        public enum E010_KeyPress
        {
            /// <summary>管理面(内訳)への貼付</summary>
            KANRIMEN_KEY
        }
    }
}
