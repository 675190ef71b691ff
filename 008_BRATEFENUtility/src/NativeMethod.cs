using System;
using System.Runtime.InteropServices;

namespace BRATEFEN
{
    /// <summary>
    /// Win32 API 呼び出し
    /// </summary>
    public static class NativeMethod
    {
        /// <summary>ClickLock の待ち時間（ミリ秒）を設定する</summary>
        public const uint SPI_SETMOUSECLICKLOCKTIME = 0x2009;

        /// <summary>
        /// システム全体のパラメータを設定します。
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);
    }
}
