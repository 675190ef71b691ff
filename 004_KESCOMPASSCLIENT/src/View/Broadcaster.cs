using System;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面間の通知：ある画面から名前で指定した画面へメッセージを送る。受け取る画面は Posted を購読する。
    /// </summary>
    public static class Broadcaster
    {
        /// <summary>
        /// 通知（送り元の画面名、宛先の画面名、メッセージ）
        /// </summary>
        public static event Action<string, string, string> Posted;

        /// <summary>
        /// 宛先の画面へメッセージを送る
        /// </summary>
        /// <param name="from">送り元の画面名</param>
        /// <param name="to">宛先の画面名</param>
        /// <param name="message">メッセージ（"ReLoadScreenData" など）</param>
        public static void Post(string from, string to, string message)
        {
            Posted?.Invoke(from, to, message);
        }
    }
}
