/*
 * Finds an Acrobat reader executable through the machine's App Paths registry entries when
 * constructed. It then prints a PDF by running that executable with the /t switch and waiting a
 * bounded time. Construction throws when neither name resolves to an existing file, so Print
 * always has readerPath set.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT_USER.Controls
{
    /// <summary>
    /// Acrobat Reader による PDF 印刷
    /// </summary>
    public class G000_AcrobatPrint
    {
        /// <summary>印刷の待ち時間（ミリ秒）</summary>
        private const int PRINT_TIMEOUT = 60000;

        /// <summary>
        /// Tried in this order, and the first registered path that exists wins.
        /// </summary>
        private static readonly string[] READER_EXE = { "AcroRd32.exe", "Acrobat.exe" };

        private readonly string readerPath;

        /// <summary>
        /// Acrobat Reader を探す。見つからなければ例外
        /// </summary>
        public G000_AcrobatPrint()
        {
            foreach (string exe in READER_EXE)
            {
                // A missing key gives null, which key?. turns into a null path instead of an
                // exception.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + exe))
                {
                    // GetValue(string.Empty) reads the key's default value, which holds the full
                    // executable path. A value that is not a string becomes null through as.
                    string path = key?.GetValue(string.Empty) as string;
                    if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    {
                        readerPath = path;
                        return;
                    }
                }
            }
            // Reached only after every name in READER_EXE has failed.
            throw new InvalidOperationException("Acrobat Reader がインストールされていません。");
        }

        /// <summary>
        /// PDF を既定のプリンタで印刷する
        /// </summary>
        /// <param name="pdfFilePath">PDF ファイル</param>
        /// <returns>印刷できたか</returns>
        public bool Print(string pdfFilePath)
        {
            // A missing PDF returns false before any process is started.
            if (!File.Exists(pdfFilePath))
                return false;
            try
            {
                // The quotes keep a path with spaces as one argument. UseShellExecute must be
                // false for CreateNoWindow to take effect.
                var info = new ProcessStartInfo(readerPath, "/t \"" + pdfFilePath + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                };
                using (Process process = Process.Start(info))
                {
                    // Process.Start can return null without throwing, which is reported as false.
                    if (process == null)
                        return false;
                    // Waits up to PRINT_TIMEOUT, 60000 ms or 60 seconds. A reader still running
                    // after that is killed, and the method still returns true.
                    if (!process.WaitForExit(PRINT_TIMEOUT))
                        process.Kill();
                    return true;
                }
            }
            catch (Exception)
            {
                // A failure to start, for example denied access, becomes false.
                return false;
            }
        }
    }
}
