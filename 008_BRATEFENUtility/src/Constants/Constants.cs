/*
 * Holds the fixed values shared by the utility code. These are the label for selecting every
 * entry, a message helper that returns its input unchanged, the culture used for log timestamps,
 * the wait time for a completion message, error templates with their fill-in words, and the terms
 * written to logs. Callers read them directly, and nothing here keeps state.
 */
using System.Globalization;

namespace BRATEFEN.Constants
{
    /// <summary>
    /// 共通の定数
    /// </summary>
    public static class CommonConst
    {
        /// <summary>階層(大項目)名称の「すべて」</summary>
        public const string BusyoAllDelfaultMeisyo = "すべて";

        /// <summary>お知らせメッセージ</summary>
        public static class Msg
        {
            /// <summary>お知らせメッセージを作る</summary>
            public static string SetInformationMessage(string message) => message;
        }

        /// <summary>ログの書式の文化</summary>
        public static class Culture
        {
            /// <summary>
            /// The culture is read once, when this nested class is first used, so a later change to
            /// the thread's CurrentCulture does not reach Info. It is the kind of value that
            /// ErrorLogger.WriteErrorLog takes for its timestamp.
            /// </summary>
            public static readonly CultureInfo Info = CultureInfo.CurrentCulture;
        }
    }

    /// <summary>メッセージ</summary>
    public static class Message
    {
        /// <summary>進捗表示</summary>
        public static class ProgressMessage
        {
            /// <summary>完了メッセージを表示しておく時間（ミリ秒）</summary>
            public const int WaitTime = 1000;
        }

        /// <summary>データ取得エラー</summary>
        public static class M21XMessage
        {
            /// <summary>
            /// A composite format with one placeholder: string.Format(ErrM21X016,
            /// ErrorMessageParameter.UchiwakeMeisaiData) gives "内訳書明細情報が取得できませんでした。".
            /// </summary>
            public const string ErrM21X016 = "{0}が取得できませんでした。";
        }

        /// <summary>エラーメッセージの埋め込み値</summary>
        public static class ErrorMessageParameter
        {
            /// <summary>
            /// The fill-in values below go into the {0} of templates such as ErrM21X016.
            /// </summary>
            public const string UchiwakeDataUpdate = "内訳書ヘッダ情報";

            public const string UchiwakeMeisaiData = "内訳書明細情報";
        }
    }

    /// <summary>ログに出す語</summary>
    public static class WordText
    {
        /// <summary>帳票種別</summary>
        public static class OyakunSyubetsuKbn
        {
            public const string Setteisyo = "設定書";
        }
    }

    /// <summary>ログに出す機能名</summary>
    public static class ErrorLogFunctionNames
    {
        /// <summary>
        /// Suits the function argument of ErrorLogger.WriteErrorLog.
        /// </summary>
        public const string XlsxOutput = "Excel出力";
    }
}
