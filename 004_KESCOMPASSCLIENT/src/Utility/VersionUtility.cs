/*
 * Reads the file version resource of the assembly containing this code and returns it as a string.
 */
using System.Diagnostics;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.Utility
{
    public static class VersionUtility
    {
        /// <summary>
        /// ESCOMPASSのファイルバージョン取得
        /// </summary>
        /// <returns>バージョン情報</returns>
        public static string GetVersion()
        {
            string Ver = string.Empty;
            System.Diagnostics.FileVersionInfo FileVerInfo =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(
                    Assembly.GetExecutingAssembly().Location);
            // FileVersion is null when the file has no version resource, so callers may receive
            // null.
            Ver = FileVerInfo.FileVersion;

            return Ver;
        }
    }
}
