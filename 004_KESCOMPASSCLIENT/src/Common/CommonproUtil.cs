/*
 * Shows a caught exception to the user as a class and method label above the exception message, in
 * an error dialog.
 */
using System;
using System.Reflection;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 画面処理の共通処理
    /// </summary>
    public static class CommonproUtil
    {
        /// <summary>
        /// 処理中に捕捉した例外を利用者に知らせます（クラス名・メソッド名と例外の内容を表示）。
        /// </summary>
        /// <param name="className">例外が起きたクラス名</param>
        /// <param name="method">例外が起きたメソッド</param>
        /// <param name="ex">例外</param>
        public static void UnHandledException(string className, MethodBase method, Exception ex)
        {
            // A null method gives only the class name followed by a dot, such as "Foo.". The
            // exception itself must not be null.
            string place = className + "." + (method == null ? string.Empty : method.Name);
            MessageBox.Show(place + Environment.NewLine + ex.Message, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
