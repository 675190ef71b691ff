/*
 * Opens each dropped path through the shell, so Windows starts whatever program is associated with
 * that file type, one file after another.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>
        /// 画面に落とされたファイルを、それぞれに関連付けられたプログラムで開く
        /// </summary>
        /// <param name="files">ファイルのパス</param>
        public void OpenCollection(IEnumerable<string> files)
        {
            foreach (var file in files)
            {
                // Shell execution is what lets a document path, not only an executable, be opened.
                // An error on one file stops the rest.
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
        }
    }
}
