/*
 * Static helpers for file names, temporary folders, zip archives and AES encryption of whole
 * files. EncryptFile and DecryptFile share one layout, a 16-byte IV followed by the ciphertext,
 * and both take their key from GetEncodeKey, so only this class's own output decrypts. The zip and
 * decrypt methods catch the expected I/O, format and crypto exceptions and report them as false,
 * while other exceptions still reach the caller. The two file-name helpers are independent of each
 * other, and a caller may apply either one or both.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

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
            // The "N" format gives 32 hex digits with no hyphens or braces, so each call makes a
            // new, uniquely named folder; the returned DirectoryInfo points at the folder that was
            // just created.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// ファイル名から制御文字を除き、末尾の空白とピリオドを取り除きます。
        /// </summary>
        public static string UpdateFileName(string fileName)
        {
            // Null and empty both give an empty string, so callers never get null back.
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            // Control characters are removed anywhere in the name, but spaces and periods only at
            // the end. For example, "a\tb. ." becomes "ab. ." and then "ab", and a name made only
            // of dots and spaces becomes empty.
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
                // The two constants are matched by position, so the replacement for the character
                // at index idx sits at the same index in FILE_ZENKAKU_CHAR; both strings must keep
                // the same length and order.
                int idx = FILE_NG_CHAR.IndexOf(chars[i]);
                if (idx >= 0)
                {
                    // The swap is one character for one character, so the length is unchanged. For
                    // example, "a/b:c" becomes "a／b：c".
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
                // An existing archive is deleted first because CreateFromDirectory throws
                // IOException when the target file exists.
                if (File.Exists(zipFile.FullName))
                {
                    File.Delete(zipFile.FullName);
                }
                // A missing source folder raises DirectoryNotFoundException, which derives from
                // IOException and so gives false. ArgumentException for a malformed path is not
                // caught.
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
        /// ファイル暗号化の鍵の元になる文字列 (鍵はこの文字列の SHA-256)
        /// </summary>
        private const string ENCODE_KEY_SOURCE = "SYMETEC_COMMON_LIB.FileUtility.ENCODE";

        /// <summary>
        /// ファイル暗号化の鍵
        /// </summary>
        private static byte[] GetEncodeKey()
        {
            // The hash is recomputed on every call; it is 32 bytes long, which makes the Aes
            // instances use a 256-bit key.
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(ENCODE_KEY_SOURCE));
            }
        }

        /// <summary>
        /// ファイルを AES (CBC, PKCS7) で暗号化します。先頭に IV (16 バイト) を置き、
        /// ファイルは blockSize バイトずつ読んで暗号化します。
        /// </summary>
        /// <param name="file">暗号化するファイル</param>
        /// <param name="blockSize">一度に読むバイト数</param>
        /// <returns>暗号化したデータ</returns>
        public static byte[] EncryptFile(FileInfo file, int blockSize)
        {
            using (var aes = Aes.Create())
            using (var output = new MemoryStream())
            {
                // Only the key is set; mode and padding stay at the Aes defaults, CBC and PKCS7.
                aes.Key = GetEncodeKey();
                // A fresh random IV is made per call and written unencrypted in front of the
                // ciphertext, so DecryptFile can read it back from the first 16 bytes.
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var input = file.OpenRead())
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // blockSize only sizes the read buffer and has no effect on the cipher block.
                    // With 0 the first Read returns 0, so an empty plaintext is encrypted; a
                    // negative value throws.
                    var buffer = new byte[blockSize];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        crypto.Write(buffer, 0, read);
                    }
                    // FlushFinalBlock writes the padded last block, which must happen before
                    // ToArray or that block is missing. For example, a 20-byte file is padded to
                    // 32 bytes, giving 16 + 32 = 48 bytes of output.
                    crypto.FlushFinalBlock();
                    // The bytes are taken here, inside the using blocks, before disposing the
                    // CryptoStream closes the MemoryStream under it.
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// EncryptFile で暗号化したファイルを復号して出力先に書きます。
        /// </summary>
        /// <param name="file">暗号化されたファイル</param>
        /// <param name="outputFile">復号したデータの出力先</param>
        /// <param name="blockSize">一度に読むバイト数</param>
        /// <returns>復号できた時 true (壊れたファイルは false)</returns>
        public static bool DecryptFile(FileInfo file, FileInfo outputFile, int blockSize)
        {
            try
            {
                using (var aes = Aes.Create())
                using (var input = file.OpenRead())
                {
                    // Aes.BlockSize is 128 bits, so iv is 16 bytes; that is both the IV size and
                    // the cipher block size used in the length check below. A 48-byte file passes
                    // (32 % 16 == 0), but a 40-byte file or one of exactly 16 bytes fails.
                    var iv = new byte[aes.BlockSize / 8];
                    // The IV, then whole cipher blocks: any other length is a damaged file.
                    if (input.Length <= iv.Length || (input.Length - iv.Length) % iv.Length != 0
                        || input.Read(iv, 0, iv.Length) != iv.Length)
                    {
                        // Returning here happens before outputFile is created, so a file rejected
                        // by its length leaves no output behind.
                        return false;
                    }
                    aes.Key = GetEncodeKey();
                    aes.IV = iv;
                    // The input stream is already positioned after the IV, so the CryptoStream
                    // decrypts only the ciphertext.
                    using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (var output = outputFile.Create())
                    {
                        var buffer = new byte[blockSize];
                        int read;
                        // A wrong key or bad padding shows up at the last block, during Read or on
                        // dispose. By then outputFile has been created and may already hold the
                        // blocks written so far when false is returned.
                        while ((read = crypto.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                        }
                    }
                }
                return true;
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                // Mono's CryptoStream reports bad padding this way when it is closed.
                return false;
            }
            catch (IOException)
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
            // Delegates to the string overload, so both overloads share the same exception
            // handling.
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
                // ExtractToDirectory creates the folder if needed but throws IOException if an
                // entry would overwrite an existing file; entries extracted before that stay on
                // disk.
                ZipFile.ExtractToDirectory(zipFile.FullName, directory);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (InvalidDataException)
            {
                // Raised when the file is not a readable zip archive.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
