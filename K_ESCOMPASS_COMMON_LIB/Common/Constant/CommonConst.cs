namespace K_ESCOMPASS_COMMON_LIB.Common.Constant
{
    /// <summary>
    /// 共通の区分値
    /// </summary>
    public static class CommonConst
    {
        /// <summary>
        /// 摘要開始区分（TEKIYO_KAISHI_KBN の値）
        /// </summary>
        public enum TEKIYO_KAISHI_KBN : int
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>左詰め</summary>
            HIDAYTEKE = 1,
            /// <summary>固定</summary>
            KOTEU = 2,
        }

        /// <summary>
        /// 見積画面の表示種類（ViewModel.ViewType の値）
        /// </summary>
        public enum VM_VIEW_TYPE : int
        {
            /// <summary>編集</summary>
            EDIT = 8,
            /// <summary>印刷</summary>
            PRINT = 9,
            /// <summary>印刷のみ</summary>
            PRINT_ONLY = 10,
            /// <summary>提供</summary>
            TEIKYO = 11,
        }
    }
}
