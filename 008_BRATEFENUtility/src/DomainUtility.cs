/*
 * Gets the workstation's LAN group name through the Windows network management API. GetDomainName
 * asks netapi32 for level-100 workstation information, copies the native block into
 * WKSTA_INFO_100, takes langroup and frees the block. Any failure returns null.
 */
using System;
using System.Runtime.InteropServices;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// ドメインユーティリティクラス
    /// </summary>
    public static class DomainUtility
    {
        /// <summary>
        /// Managed mirror of the native level-100 block. Fields are laid out in declaration order,
        /// so their order must match the native layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WKSTA_INFO_100
        {
            public int platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string computername;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string langroup;
            public int ver_major;
            public int ver_minor;
        }

        /// <summary>
        /// ドメイン名称の取得
        /// </summary>
        /// <param name="servername">サーバ名称</param>
        /// <param name="level">取得の種類</param>
        /// <param name="bufptr">ドメイン情報</param>
        /// <returns>結果</returns>
        [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
        public static extern int NetWkstaGetInfo(string servername, int level, out IntPtr bufptr);

        /// <summary>
        /// メモリ解放
        /// </summary>
        [DllImport("netapi32.dll")]
        public static extern int NetApiBufferFree(IntPtr bufptr);

        /// <summary>
        /// ドメイン名の取得
        /// </summary>
        /// <returns>ドメイン名</returns>
        public static string GetDomainName()
        {
            string retDomainName = null;

            try
            {
                IntPtr pi = IntPtr.Zero;
                // Zero is success; any other status leaves pi unread and the result null.
                if (NetWkstaGetInfo(null, 100, out pi) == 0)
                {
                    // PtrToStructure copies the native strings into managed strings, so langroup
                    // stays usable after the buffer is freed.
                    WKSTA_INFO_100 info100 = (WKSTA_INFO_100)Marshal.PtrToStructure(pi, typeof(WKSTA_INFO_100));
                    retDomainName = info100.langroup;
                    NetApiBufferFree(pi);
                }
            }
            catch { }

            return retDomainName;
        }
    }
}
