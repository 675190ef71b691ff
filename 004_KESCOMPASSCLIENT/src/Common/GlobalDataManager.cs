namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 画面をまたぐ状態
    /// </summary>
    public class GlobalDataManager
    {
        /// <summary>唯一の状態</summary>
        public static GlobalDataManager Instance { get; } = new GlobalDataManager();

        /// <summary>読取専用で開いているか</summary>
        public bool ReadOnly { get; set; }
    }
}
