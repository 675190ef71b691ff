using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// この端末に保存する利用者の設定
    /// </summary>
    public static class LocalSettings
    {
        /// <summary>
        /// 見積入力画面の設定（列表示パターンと選択列の JSON）を取得する
        /// </summary>
        public static string GetMitInputSettingsJson()
        {
            return Settings.Default.MIT_INPUT_SETTINGS_JSON;
        }

        /// <summary>
        /// 見積入力画面の設定（JSON）を保存する
        /// </summary>
        public static void SetMitInputSettingsJson(string json)
        {
            Settings.Default.MIT_INPUT_SETTINGS_JSON = json;
            Settings.Default.Save();
        }
    }
}
