using System;
using System.IO;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL 緊急時運用
    /// While the emergency file lies next to the program, the running program skips its periodic
    /// KBL checks; the start itself is still authorised by the KBL server.
    /// </summary>
    public static class KblEmService
    {
        /// <summary>緊急時運用ファイルの名前</summary>
        public const string EMERGENCY_FILE_NAME = "KYOEI_KBL_EM";

        /// <summary>
        /// 緊急時運用ファイルがあるか
        /// </summary>
        public static bool ExistsEmergencyFile
        {
            get
            {
                return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EMERGENCY_FILE_NAME));
            }
        }
    }
}
