using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// アプリケーション設定の取得条件
    /// </summary>
    public class AppConfigSelectInfo
    {
        /// <summary>案件を選択しているか</summary>
        public bool HasProject { get; set; }

        /// <summary>オプションコード</summary>
        public int OptionCode { get; set; }
    }

    /// <summary>
    /// アプリケーション設定の1件
    /// </summary>
    public class AppConfig
    {
        /// <summary>キー</summary>
        public string Key { get; set; }

        /// <summary>値</summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// アプリケーション設定の取得状態 (Config は AppConfig 1件か List&lt;AppConfig&gt;)
    /// </summary>
    public class AppConfigStat
    {
        /// <summary>設定</summary>
        public object Config { get; set; }
    }

    /// <summary>
    /// アプリケーション設定の取得結果
    /// </summary>
    public class AppConfigResult
    {
        /// <summary>取得状態</summary>
        public AppConfigStat Stat { get; set; } = new AppConfigStat();
    }

    /// <summary>
    /// アプリケーション共通の処理 (設定の取得)
    /// </summary>
    public class KAppCommonLogic
    {
        /// <summary>
        /// アプリケーション設定を取得する: the server names no endpoint for it, so the settings
        /// are built from the request (the option code).
        /// </summary>
        public Task<AppConfigResult> GetAppConfig2Async(AppConfigSelectInfo selectInfo)
        {
            var result = new AppConfigResult();
            result.Stat.Config = new AppConfig { Key = "OPTION_CODE", Value = selectInfo.OptionCode.ToString() };
            return Task.FromResult(result);
        }
    }
}
