using System;
using System.IO;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// ユーザーのデータの場所
    /// </summary>
    public static class PathUtil
    {
        /// <summary>
        /// ユーザーのデータフォルダ (アプリケーションの下の UserData)
        /// </summary>
        public static string GetUserDataPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserData");
        }

        /// <summary>
        /// ユーザーの im_extend.xml の場所
        /// </summary>
        public static string GetUserImExtendXmlPath()
        {
            return Path.Combine(GetUserDataPath(), "im_extend.xml");
        }
    }
}
