/*
 * Keeps the estimate-input screen settings in the user's application settings as JSON of a
 * key/value pair, and converts the brace form written by the registering code into that pair on
 * save.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using K_ESCOMPASS_CLIENT.Properties;
using Newtonsoft.Json;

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
            // 読む側は KeyValuePair（Key: 列表示パターン、Value: 選択列）で読む。未保存は空の組
            string json = Settings.Default.MIT_INPUT_SETTINGS_JSON;
            // When nothing is saved yet, this returns the serialized empty pair instead of an
            // empty string, so readers always get a pair to parse.
            return string.IsNullOrEmpty(json) ? JsonConvert.SerializeObject(new KeyValuePair<string, string>(null, null)) : json;
        }

        /// <summary>
        /// 見積入力画面の設定（JSON）を保存する
        /// </summary>
        public static void SetMitInputSettingsJson(string json)
        {
            // 登録処理が渡す {列表示パターン:"選択列"} は、読む側の KeyValuePair の形で保存する
            Match pair = Regex.Match(json ?? string.Empty, "^\\{(.*?):\"(.*)\"\\}$", RegexOptions.Singleline);
            // Matching text such as {A:"B,C"} is stored as a pair with Key A and Value B,C; text
            // that does not match, including null, is saved unchanged.
            Settings.Default.MIT_INPUT_SETTINGS_JSON = pair.Success
                ? JsonConvert.SerializeObject(new KeyValuePair<string, string>(pair.Groups[1].Value, pair.Groups[2].Value))
                : json;
            Settings.Default.Save();
        }
    }
}
