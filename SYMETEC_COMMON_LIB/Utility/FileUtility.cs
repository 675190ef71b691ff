using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace SYMETEC_COMMON_LIB.Utility
{
    /// <summary>
    /// ファイル操作ユーティリティ
    /// </summary>
    public static class FileUtility
    {
        /// <summary>
        /// ファイル名に使用できない半角文字
        /// </summary>
        private const string FILE_NG_CHAR = "\\/:*?\"<>|";

        /// <summary>
        /// 使用できない半角文字に対応する全角文字
        /// </summary>
        private const string FILE_ZENKAKU_CHAR = "￥／：＊？”＜＞｜";

        /// <summary>
        /// 一時フォルダの下に新しいフォルダを作成します。
        /// </summary>
        /// <returns>作成したフォルダ</returns>
        public static DirectoryInfo CreateTempDirectory()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// ファイル名から制御文字を除き、末尾の空白とピリオドを取り除きます。
        /// </summary>
        public static string UpdateFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            return new string(fileName.Where(c => !char.IsControl(c)).ToArray()).TrimEnd(' ', '.');
        }

        /// <summary>
        /// ファイル名に使用できない半角文字を全角文字に置き換えます。
        /// </summary>
        public static string UpdateFileNameZenkaku(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int idx = FILE_NG_CHAR.IndexOf(chars[i]);
                if (idx >= 0)
                {
                    chars[i] = FILE_ZENKAKU_CHAR[idx];
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// フォルダの内容をZIPファイルに圧縮します。既存のZIPファイルは置き換えます。
        /// </summary>
        /// <returns>圧縮できた時 true</returns>
        public static bool ZipDirectory(DirectoryInfo directory, FileInfo zipFile)
        {
            try
            {
                if (File.Exists(zipFile.FullName))
                {
                    File.Delete(zipFile.FullName);
                }
                ZipFile.CreateFromDirectory(directory.FullName, zipFile.FullName);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// ZIPファイルをフォルダに展開します。
        /// </summary>
        /// <returns>展開できた時 true</returns>
        public static bool UnzipFile(FileInfo zipFile, DirectoryInfo directory)
        {
            return UnzipFile(zipFile, directory.FullName);
        }

        /// <summary>
        /// ZIPファイルをフォルダに展開します。
        /// </summary>
        /// <returns>展開できた時 true</returns>
        public static bool UnzipFile(FileInfo zipFile, string directory)
        {
            try
            {
                ZipFile.ExtractToDirectory(zipFile.FullName, directory);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (InvalidDataException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
