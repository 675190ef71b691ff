/*
 * Reads the rows of the 3001 and 3500 reports from the client's Access database, limited to whole
 * months of an output period, and holds the supporting helpers. SystemConfig's local data folder
 * and KSYMETEC_Const's file name give that database's folder and name. SysBkDbDataSource opens it
 * through OLE DB and keeps the last read result per report. Failures come back as a null table
 * plus a message instead of an exception. The helpers also look up labels with an ID fallback,
 * provide the empty-field hint attached property, and show the "not correct" error with an item
 * name filled in.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 工期一覧表 (3001)・用地費等集計表 (3500) の出力期間と、その元になるクライアントの共通データベース (COMMON010_CLIENT)
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 画面の見出しの読込み
        /// </summary>
        private class Translator
        {
            /// <summary>見出し ID の文 (Display.resx。ないときは ID)</summary>
            public string GetLabel(string labelId)
            {
                // ResourceManager.GetString returns null for a missing key, so an unknown ID such
                // as "ABC" comes back as "ABC" rather than null.
                return Display.ResourceManager.GetString(labelId) ?? labelId;
            }
        }

        /// <summary>
        /// 見出し ID
        /// </summary>
        private static class TcUiFncCommon
        {
            /// <summary>出力期間の設定の案内文</summary>
            public const string TC_FNC_036 = "TC_FNC_036";
        }

        /// <summary>
        /// 画面の案内文 (入力欄が空のときに出す文)
        /// </summary>
        private static class KWatermarkExtension
        {
            /// <summary>
            /// An attached string property with a null default; any DependencyObject can carry it
            /// through SetDefaultText and GetDefaultText.
            /// </summary>
            public static readonly DependencyProperty DefaultTextProperty =
                DependencyProperty.RegisterAttached("DefaultText", typeof(string), typeof(KWatermarkExtension), new PropertyMetadata(null));

            public static void SetDefaultText(DependencyObject element, string value)
            {
                element.SetValue(DefaultTextProperty, value);
            }

            public static string GetDefaultText(DependencyObject element)
            {
                return (string)element.GetValue(DefaultTextProperty);
            }
        }

        /// <summary>
        /// 工期一覧表の金額 (出力では使わない)
        /// </summary>
        private static class ResultClass
        {
            /// <summary>展開予定金額</summary>
            public static double tenkaiYoteiKin3001 = 0d;

            /// <summary>渡し済額</summary>
            public static double toshuNaiYoteKin3001 = 0d;
        }

        /// <summary>
        /// クライアント共通データの置き場
        /// </summary>
        private static class KCommonData
        {
            public static SystemConfig GetSystemConfig()
            {
                // Each call returns a new stateless SystemConfig, so nothing is cached between
                // calls.
                return new SystemConfig();
            }
        }

        /// <summary>
        /// クライアント共通データの置き場
        /// </summary>
        private class SystemConfig
        {
            /// <summary>ユーザーのローカルアプリケーションデータの K-ESCOMPASS フォルダ</summary>
            public string GetLocalDataDir()
            {
                // Only builds the path under the user's LocalApplicationData folder; the folder is
                // not created or checked here.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "K-ESCOMPASS");
            }
        }

        /// <summary>
        /// クライアント共通データベースのファイル名
        /// </summary>
        private static class KSYMETEC_Const
        {
            public const string DB_CLIENT_COMMON010_MDB = "COMMON010_CLIENT.mdb";
        }

        /// <summary>
        /// クライアント共通データベース (COMMON010_CLIENT) の物件表を期間で読む
        /// </summary>
        private class SysBkDbDataSource
        {
            /// <summary>工期一覧表 (3001) に読んだ物件</summary>
            public DataTable Table3001 { get; private set; }

            /// <summary>用地費等集計表 (3500) に読んだ物件</summary>
            public DataTable Table3500 { get; private set; }

            /// <summary>
            /// Table3001 is overwritten even on failure, so a failed read leaves it null; the
            /// return value tells whether the read worked and errMsg is set only when it did not.
            /// </summary>
            public bool GetBukkenTable3001(string mdbPath, DateTime from, DateTime to, ref string errMsg)
            {
                DataTable table = readBukken(mdbPath, "T_BUKKEN_3001", from, to, ref errMsg);
                this.Table3001 = table;
                return table != null;
            }

            /// <summary>
            /// Same contract as GetBukkenTable3001, storing the result in Table3500.
            /// </summary>
            public bool GetBukkenTable3500(string mdbPath, DateTime from, DateTime to, ref string errMsg)
            {
                DataTable table = readBukken(mdbPath, "T_BUKKEN_3500", from, to, ref errMsg);
                this.Table3500 = table;
                return table != null;
            }

            /// <summary>
            /// 受付起案日が期間 (月の初日から末日) にある物件を読む (読めないときは null と errMsg)
            /// </summary>
            private static DataTable readBukken(string mdbPath, string tableName, DateTime from, DateTime to, ref string errMsg)
            {
                // The day part is dropped, so the period always starts on the first day of from's
                // month; from on day 15 of month M starts at day 1 of M.
                DateTime fromDate = new DateTime(from.Year, from.Month, 1);
                // The upper bound is the first day of the month after to's month and is compared
                // with <, so the whole last month is included at any time of day; AddMonths rolls
                // December into January of the next year.
                DateTime toDate = new DateTime(to.Year, to.Month, 1).AddMonths(1);
                try
                {
                    // The using blocks dispose the command and connection on both success and
                    // exception.
                    using (var connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + mdbPath))
                    using (var command = new OleDbCommand("SELECT * FROM " + tableName + " WHERE UKE_TANTO_ATENA_DATE >= ? AND UKE_TANTO_ATENA_DATE < ?", connection))
                    {
                        // OLE DB binds "?" placeholders by position, so the names are ignored and
                        // the lower bound must be added before the upper bound.
                        command.Parameters.AddWithValue("@FROM", fromDate);
                        command.Parameters.AddWithValue("@TO", toDate);
                        var table = new DataTable(tableName);
                        // Fill opens the closed connection itself and closes it again afterwards.
                        new OleDbDataAdapter(command).Fill(table);
                        return table;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a missing file, an unreadable table or an unavailable
                    // provider, ends as a null result with its message passed back through errMsg.
                    errMsg = ex.Message;
                    return null;
                }
            }
        }

        /// <summary>
        /// 条件の誤りを知らせる
        /// </summary>
        private static class MessageWin
        {
            public static void Show(string format, string item)
            {
                // {0} in format is replaced by item; the box has no owner window.
                MessageBox.Show(string.Format(format, item), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>「{0}が正しくありません」</summary>
        private static string ME0006
        {
            // Looked up on every access, so it is null when the key is missing from Message.resx.
            get { return Message.ResourceManager.GetString("ME0006"); }
        }

        /// <summary>画面の見出しの読込み</summary>
        private readonly Translator tran = new Translator();
    }
}
