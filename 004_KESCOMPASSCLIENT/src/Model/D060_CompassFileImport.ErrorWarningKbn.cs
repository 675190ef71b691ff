/*
 * Defines, inside the partial import class, a two-value severity enum and two plain value types:
 * one pairs an item name with a severity, the other pairs an item name with integer minimum and
 * maximum bounds.
 */
using System.Windows.Controls;
using System.Windows.Forms;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASSﾌｧｲﾙ取込モジュール
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        /// <summary>
        /// エラー区分
        /// </summary>
        private enum ErrorWarningKbn : int
        {
            /// <summary>
            /// Error is zero, so a default-initialized ErrorOrWarning field reads as Error until
            /// set.
            /// </summary>
            Error = 0x00,
            Warning = 0x01,
        }

        /// <summary>
        /// workdat項目エラー区分情報
        /// </summary>
        private struct typeRecordItemErrorWarningKbnInfo
        {
            public string Name;
            public ErrorWarningKbn ErrorOrWarning;
        }

        /// <summary>
        /// workdat番号項目範囲エラー情報
        /// </summary>
        private struct typeRecordItemNumRangeInfo
        {
            public string Name;
            public int MaxValue;
            public int MinValue;
        }
    }
}
