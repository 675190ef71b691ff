using System.Configuration;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL (ライセンス) サーバーの接続設定
    /// The address comes from the appSettings key KBL_SERVER_URL of the program's config file.
    /// </summary>
    public static class KblSetting
    {
        /// <summary>設定ファイルのキー</summary>
        public const string SERVER_URL_KEY = "KBL_SERVER_URL";

        /// <summary>設定が無い時の接続先 (このマシン)</summary>
        public const string DEFAULT_SERVER_URL = "http://localhost:53280/kbl/";

        private static string _serverUrl;

        /// <summary>
        /// KBL サーバーの URL
        /// </summary>
        public static string ServerUrl
        {
            get
            {
                if (_serverUrl == null)
                {
                    _serverUrl = ConfigurationManager.AppSettings[SERVER_URL_KEY];
                    if (string.IsNullOrWhiteSpace(_serverUrl))
                    {
                        _serverUrl = DEFAULT_SERVER_URL;
                    }
                }
                return _serverUrl;
            }
            set { _serverUrl = value; }
        }
    }
}
