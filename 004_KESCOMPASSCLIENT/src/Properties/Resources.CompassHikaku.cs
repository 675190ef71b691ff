/*
 * Exposes display texts and messages as static properties that look up the Display or Message
 * resource on every access, plus three message-style names kept as constants.
 */
namespace K_ESCOMPASS_CLIENT.Properties
{
    /// <summary>
    /// 案件物件一覧の COMPASS 比較が出す見出し・文・ボタン名 (文は Resource/Display.resx と Message.resx にある)
    /// </summary>
    internal partial class Resources
    {
        /// <summary>
        /// The key is nameof the property, so renaming the property changes the resource it reads.
        /// GetString uses the current UI culture and yields null when no resource has that name.
        /// </summary>
        internal static string MitsumoriHikakuKaisi => Resource.Display.ResourceManager.GetString(nameof(MitsumoriHikakuKaisi));
        internal static string CpTxtTorikomiSentakuGyo => Resource.Display.ResourceManager.GetString(nameof(CpTxtTorikomiSentakuGyo));
        internal static string ConfirmationTitle => Resource.Display.ResourceManager.GetString(nameof(ConfirmationTitle));
        internal static string RETRY => Resource.Display.ResourceManager.GetString(nameof(RETRY));
        internal static string CANCEL => Resource.Display.ResourceManager.GetString(nameof(CANCEL));
        internal static string OK => Resource.Display.ResourceManager.GetString(nameof(OK));
        /// <summary>
        /// From this line on, the texts come from the Message resource instead of Display; a key in
        /// the wrong resource gives null.
        /// </summary>
        internal static string WARRING_KOUSHIN => Resource.Message.ResourceManager.GetString(nameof(WARRING_KOUSHIN));
        internal static string WarningKentikuDataKoushin => Resource.Message.ResourceManager.GetString(nameof(WarningKentikuDataKoushin));
        internal static string GetError => Resource.Message.ResourceManager.GetString(nameof(GetError));
        internal static string MSG_COPY_NO_DUP => Resource.Message.ResourceManager.GetString(nameof(MSG_COPY_NO_DUP));
        internal static string MSG_49 => Resource.Message.ResourceManager.GetString(nameof(MSG_49));

        /// <summary>問い合わせの種類: エラー</summary>
        internal const string StyleError = "Error";

        /// <summary>問い合わせの種類: 警告</summary>
        internal const string StyleWarning = "Warning";

        /// <summary>問い合わせの種類: 情報</summary>
        internal const string StyleInformation = "Information";
    }
}
