/*
 * Turns input-check results into message text for this search screen. addErrmessage looks a
 * message ID up in the Message resources, fills in its placeholders, and appends the result to
 * invalidMessages in call order. execMessages is kept apart for messages raised while the search
 * runs.
 */
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku の入力チェックのメッセージ
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku
    {
        /// <summary>
        /// メッセージID（Message.resx のキー）
        /// </summary>
        private static class Consts
        {
            /// <summary>
            /// 検索条件の入力チェックのメッセージ
            /// </summary>
            public static class MessageManager
            {
                /// <summary>必須項目が未指定（{0}: 項目名）</summary>
                public const string INPUT_REQUIRED = "INPUT_REQUIRED";

                /// <summary>入力内容に誤りがある</summary>
                public const string ERR_INPUT_01 = "ERR_INPUT_01";
            }
        }

        /// <summary>
        /// 入力チェックで見つかったメッセージ（ステータスバーに表示する）
        /// </summary>
        private List<string> invalidMessages = new List<string>();

        /// <summary>
        /// 検索実行時のメッセージ
        /// </summary>
        private List<string> execMessages = new List<string>();

        /// <summary>
        /// 入力チェックのメッセージを追加する
        /// </summary>
        /// <param name="messageId">メッセージID（Consts.MessageManager）</param>
        /// <param name="args">メッセージに埋め込む値</param>
        private void addErrmessage(string messageId, params object[] args)
        {
            // ResourceManager.GetString returns null when the key is missing, so an unknown ID
            // such as "ERR_INPUT_01" becomes its own text rather than a null entry.
            string message = Message.ResourceManager.GetString(messageId) ?? messageId;
            // Nothing here clears invalidMessages. For INPUT_REQUIRED, pass the item name as
            // args[0]; string.Format throws a FormatException if the text has more placeholders
            // than args supplies.
            this.invalidMessages.Add(string.Format(message, args));
        }
    }
}
