/*
 * Holds shared constants: the default level for the top hierarchy name setting and, for the same
 * data update, one message shown while it runs (M29X) and one shown once it completes (M60X).
 */
namespace SYMETEC_COMMON_LIB.Constants
{
    /// <summary>
    /// 共通の定数
    /// </summary>
    public static class CommonConst
    {
        /// <summary>階層(大項目)名称の既定のレベル</summary>
        public const int RootGyoFmtNameSettingLevelDelfault = 1;
    }

    /// <summary>
    /// お知らせメッセージの本文
    /// </summary>
    public static class Message
    {
        /// <summary>処理中のメッセージ</summary>
        public static class M29X
        {
            public const string UchiwakeDataUpdate = "内訳書データを更新しています。";
        }

        /// <summary>処理完了のメッセージ</summary>
        public static class M60X
        {
            public const string UchiwakeDataUpdate = "内訳書データを更新しました。";
        }
    }
}
