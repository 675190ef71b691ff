using System.IO;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    /// <summary>
    /// オプションファイル用ユーティリティ
    /// </summary>
    public class OptionUtility
    {
        /// <summary>
        /// オプションファイル (UdtOption の XML) を読み込みます。
        /// </summary>
        /// <param name="filePath">オプションファイルのパス</param>
        /// <returns>オプション情報。ファイルが無い時は null</returns>
        public static UdtOption LoadFromOptionFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }
            return XmlSerializerUtility.StringToInstance<UdtOption>(File.ReadAllText(filePath));
        }
    }
}
