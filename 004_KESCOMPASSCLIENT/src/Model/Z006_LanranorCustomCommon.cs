using System;
using System.IO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>
        /// ESCORT アップデーターの保管先フォルダ (プログラムのフォルダの Updater)
        /// </summary>
        public static readonly string LANRANOR_ESCORT_UPDATER_PLACE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater");
    }
}
