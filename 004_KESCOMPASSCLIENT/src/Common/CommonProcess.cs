/*
 * Gives screens two shared checks: showing a fatal exception to the user, and checking that
 * numeric spread columns hold only numbers.
 */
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
            // The wait cursor is cleared first so that the error dialog is not shown under a busy
            // cursor.
            Mouse.OverrideCursor = null;
            // The title is the method's class and name, such as "Foo.Bar". A method with no
            // declaring type shows as ".Bar".
            MessageBox.Show(method.DeclaringType?.Name + "." + method.Name + Environment.NewLine + ex.Message,
                Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// スプレッドの書式チェック: 数値列のセルに数値でない値が無いか
        /// </summary>
        /// <param name="spread">対象のスプレッド</param>
        /// <returns>true：正常 false：数値列に数値でない値あり</returns>
        public static bool checkFormatSpread(GrapeCity.Windows.SpreadGrid.GcSpreadGrid spread)
        {
            for (int column = 0; column < spread.ColumnCount; column++)
            {
                // Only columns whose cell type is NumberCellType are checked. Text columns may
                // hold anything.
                if (!(spread.Columns[column].CellType is GrapeCity.Windows.SpreadGrid.NumberCellType))
                {
                    continue;
                }
                for (int row = 0; row < spread.RowCount; row++)
                {
                    // Null values become empty text and pass. Others are parsed as decimals in the
                    // current culture, so "12.5" passes and "abc" fails.
                    string value = Convert.ToString(spread[row, column].Value);
                    if (!string.IsNullOrEmpty(value) && !decimal.TryParse(value, out decimal _))
                    {
                        // Stops at the first bad cell, without saying which one it was.
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
