using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 画面共通の処理
    /// </summary>
    public static class CommonProcess
    {
        /// <summary>
        /// 処理を続けられない例外を知らせる: 待機カーソルを戻し、メソッド名と内容を表示する
        /// </summary>
        /// <param name="method">例外が起きたメソッド</param>
        /// <param name="ex">例外</param>
        public static void catchFatalException(MethodBase method, Exception ex)
        {
            Mouse.OverrideCursor = null;
            MessageBox.Show(method.DeclaringType?.Name + "." + method.Name + Environment.NewLine + ex.Message,
                Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
