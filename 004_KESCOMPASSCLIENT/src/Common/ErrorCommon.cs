/*
 * Looks up user-facing message text from the Message resources by code, and supplies the message
 * codes and default dialog title used with it.
 */
namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// メッセージコードからお知らせの文を引く
    /// </summary>
    public static class ErrorCommon
    {
        /// <summary>
        /// メッセージコードの文（Message.resx、無い時はコードそのもの）
        /// </summary>
        public static string GetMessage(string messageCode)
        {
            // Falls back to the code itself when the resource has no entry, so a missing text
            // still shows something identifiable instead of null.
            return Resource.Message.ResourceManager.GetString(messageCode, Resource.Message.Culture) ?? messageCode;
        }
    }

    /// <summary>
    /// メッセージコード
    /// </summary>
    public static class E000_ConstMessageCode
    {
        /// <summary>見出しの移動の後の再表示に失敗した</summary>
        public const string E030_T139_000 = "E030_T139_000";
    }

    /// <summary>
    /// メッセージの題
    /// </summary>
    public static class E000_ConstMsgTitle
    {
        /// <summary>既定の題</summary>
        public static string DEF
        {
            get { return Resource.Display.DLG_MESSAGE; }
        }
    }
}
