using System;

namespace IG_CLIENT_CUSTOM
{
    /// <summary>
    /// ログイン中の利用者の情報 (会社のキーと利用場面)
    /// </summary>
    public class KLoginInfo
    {
        /// <summary>会社の主キー</summary>
        public string CompanyPrimalyKey { get; set; } = string.Empty;

        /// <summary>利用場面</summary>
        public int UseScene { get; set; }
    }

    public partial class KXamRibbonWindow
    {
        /// <summary>
        /// ログイン中の利用者の情報 (初めて読んだときに作る)
        /// </summary>
        public Lazy<KLoginInfo> CurrentLoginInfo { get; } = new Lazy<KLoginInfo>(() => new KLoginInfo());
    }
}
