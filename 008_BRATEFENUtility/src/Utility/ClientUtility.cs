/*
 * Static helpers that client screens call directly; they share no state. The file helpers turn any
 * exception into false and leave the message to the caller. The culture switch changes both the
 * calling thread and the default for threads started later.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// クライアント共通ユーティリティ
    /// </summary>
    public class ClientUtility
    {
        /// <summary>
        /// ビジュアルツリーの子孫から指定型の最初の要素を探します（深さ優先）。
        /// </summary>
        /// <typeparam name="T">探す要素の型</typeparam>
        /// <param name="parent">探索の起点</param>
        /// <returns>見つかった要素。無い時は null</returns>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            // A null start returns null instead of passing null to VisualTreeHelper.
            if (parent == null)
            {
                return null;
            }
            // Only visual children are walked, so content that exists only in the logical tree is
            // not searched.
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // A child is tested before its own descendants. For a panel with child B, which
                // holds TextBox X, followed by TextBox C, searching for TextBox returns X before C
                // is reached.
                if (child is T found)
                {
                    return found;
                }
                // Recursion goes as deep as the visual tree, and the first match found anywhere
                // below stops the loop.
                T descendant = FindVisualChild<T>(child);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            // Reached when no child or descendant matches, including when the parent has no
            // children.
            return null;
        }

        /// <summary>
        /// エクスプローラでフォルダ（またはファイルの場所）を開きます。
        /// </summary>
        /// <param name="path">開くフォルダのパス</param>
        public static void OpenExplorer(string path)
        {
            // Double quotes keep a path that contains spaces as one argument. The call returns
            // without waiting for Explorer.
            Process.Start("explorer.exe", "\"" + path + "\"");
        }

        /// <summary>
        /// ファイルをコピーします（コピー先は上書き）。
        /// </summary>
        /// <param name="source">コピー元</param>
        /// <param name="destination">コピー先</param>
        /// <returns>true:成功、false:失敗（メッセージは呼び出し元で出します）</returns>
        public static bool CopyFile(FileInfo source, FileInfo destination)
        {
            try
            {
                // Missing destination folders are created first, because CopyTo fails when the
                // target directory does not exist.
                if (destination.Directory != null && !destination.Directory.Exists)
                {
                    destination.Directory.Create();
                }
                // The true argument overwrites an existing destination file.
                source.CopyTo(destination.FullName, true);
                return true;
            }
            catch (Exception)
            {
                // Every failure becomes false, for example a missing source, denied access or a
                // full disk, and the exception detail is dropped.
                return false;
            }
        }

        /// <summary>
        /// バイト列をファイルに書き出します（既存ファイルは上書き）。
        /// </summary>
        /// <param name="file">出力先</param>
        /// <param name="bytes">書き出すデータ</param>
        /// <returns>true:成功、false:失敗（空き容量不足など）</returns>
        public static bool WriteAllBytes(FileInfo file, byte[] bytes)
        {
            try
            {
                // WriteAllBytes creates or truncates the file but does not create missing folders,
                // unlike CopyFile.
                File.WriteAllBytes(file.FullName, bytes);
                return true;
            }
            catch (Exception)
            {
                // Any exception, including a missing folder, is reported only as false.
                return false;
            }
        }

        /// <summary>
        /// 画面表示の言語を切り替えます。
        /// </summary>
        /// <param name="locale">"JA_JP" や "EN_US" の形のロケール</param>
        public static void ChangeLocale(string locale)
        {
            // Underscores become hyphens, so "JA_JP" turns into "JA-JP", which CultureInfo accepts
            // without regard to case. An unknown name throws CultureNotFoundException.
            CultureInfo culture = new CultureInfo(locale.Replace('_', '-'));
            Thread.CurrentThread.CurrentUICulture = culture;
            // Also sets the default for threads created afterwards, so later threads start with
            // this UI culture.
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        /// <summary>
        /// サービスの URL 文字列を Uri にします。
        /// </summary>
        /// <param name="url">URL</param>
        public static Uri CreateUri(string url)
        {
            // A relative or malformed URL throws UriFormatException, and a null URL throws
            // ArgumentNullException.
            return new Uri(url);
        }
    }
}
