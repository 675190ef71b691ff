/*
 * Collects error messages for the estimate window and shows each one at once in a modal error box;
 * the list keeps every message added until Clear is called.
 */
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori
    {
        /// <summary>
        /// 処理のお知らせ・エラーの表示
        /// </summary>
        public MessageDisplayPanel KMessageDisplayPanel { get; } = new MessageDisplayPanel();

        /// <summary>
        /// 処理のお知らせ・エラーの表示（エラーはメッセージボックスでも知らせる）
        /// </summary>
        public class MessageDisplayPanel
        {
            /// <summary>
            /// Errors hands out this same list read-only, so callers see new entries without taking
            /// a copy.
            /// </summary>
            private readonly List<string> errors = new List<string>();

            /// <summary>
            /// 表示中のエラー
            /// </summary>
            public IReadOnlyList<string> Errors
            {
                get { return this.errors; }
            }

            /// <summary>
            /// 表示を消す
            /// </summary>
            public void Clear()
            {
                this.errors.Clear();
            }

            /// <summary>
            /// エラーを表示する
            /// </summary>
            /// <param name="message">エラーの内容</param>
            public void SetError(string message)
            {
                this.errors.Add(message);
                // The message is recorded before the box is shown, and the box blocks until the
                // user closes it.
                MessageBox.Show(message, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
