/*
 * Backs the Excel export dialog's preset saving and deleting. It loads the name master, reads the
 * template workbook's sheet names on a worker thread, and fills the output-sheet list from them.
 * It runs work under a wait cursor and holds nested helpers that send preset lists to the service
 * as JSON and work out the next preset number. The template path in ExcelExportInfo.outPutFilePass
 * is shared state: GetTemplateSheetItemInfo reads it, and its awaited result must be checked for
 * null before setSelectOutputFileSheet is given it.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail：提供Excel設定（プリセット）の保存・削除、汎用名称、テンプレートシート、進捗表示
    /// </summary>
    public partial class H040_010_ExcelExportDetail
    {
        #region フィールド

        /// <summary>
        /// プリセット保存・削除のサーバー呼び出し先の前置き（エンドポイント名は ConstManager が持つ）
        /// </summary>
        private string connectionToMitasiType = string.Empty;

        #endregion

        #region 画面の初期化

        /// <summary>
        /// 汎用名称マスタ（このダイアログが開いている間使う）
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> GetHanyoNameMaster()
        {
            // Both code groups are requested in one call, and each UdtHanyoNamePrm carries one
            // group number.
            var hanyoNameList = new List<UdtHanyoNamePrm>
            {
                new UdtHanyoNamePrm(1),
                new UdtHanyoNamePrm(2350),
            };
            // Task.Run moves the service call off the calling thread and .Result waits for it to
            // finish; a null reply becomes an empty list so callers can enumerate it without a
            // null check.
            return Task.Run(() => ClientUtility.WcfProxy.GetHanyoMeisyoListMulti(OyakunSyubetsuKbn.Setteisyo, hanyoNameList)).Result ?? new List<UdtHanyoNameRet>();
        }

        /// <summary>
        /// 画面にビューモデルを結び付ける
        /// </summary>
        private void guiDispRigster(VmExcelExportInfo exportInfo, H040_010_ExcelExportDetail window)
        {
            // Setting DataContext makes the window's bindings read from exportInfo.
            window.DataContext = exportInfo;
        }

        /// <summary>
        /// 出力ファイルのシート名一覧（ファイルが無ければ null）
        /// </summary>
        private Task<IEnumerable<string>> GetTemplateSheetItemInfo(bool selectFirst)
        {
            // The workbook is opened on a worker thread, so the caller must await the task before
            // using the names on the UI thread.
            return Task.Run(() =>
            {
                string path = this.ExcelExportInfo.outPutFilePass;
                // A null, empty or nonexistent path returns null without opening anything, so
                // callers can tell that no template was read.
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return (IEnumerable<string>)null;
                }
                var creator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();
                creator.OpenBook(path, string.Empty);
                // ToList collects the names before CloseBook runs, so the returned list does not
                // depend on the open book.
                var names = creator.SheetNames().ToList();
                creator.CloseBook(false);
                return names;
            });
        }

        /// <summary>
        /// シート名一覧を出力シートのリストに設定する
        /// </summary>
        private void setSelectOutputFileSheet(IEnumerable<string> sheetNames)
        {
            // Clearing first keeps a previous template's sheets out of the list; sheetNames must
            // not be null, since foreach over null throws.
            this.selectOutputFileSheet.Items.Clear();
            foreach (string name in sheetNames)
            {
                this.selectOutputFileSheet.Items.Add(name);
            }
            // With no sheets nothing is selected and SelectedItem stays null, and the save handler
            // then stores the sheet name as null.
            if (this.selectOutputFileSheet.Items.Count > 0)
            {
                this.selectOutputFileSheet.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 設定名のテキスト確定イベントの登録を外す（名前入力ダイアログの間に確定しないように）
        /// </summary>
        private void reset_eventRigster()
        {
            // Only clears _isSelectSetPointHooked; no handler is detached here.
            this._isSelectSetPointHooked = false;
        }

        /// <summary>
        /// 処理を実行する（待機カーソルを出して別スレッドで実行し、結果を返す）
        /// </summary>
        private async Task<bool> ExecProgressBarAsync(string loadingMsg, string completeMsg, object waitTime, bool cancelable, Func<bool> action)
        {
            // The wait cursor is disposed when the using block exits, which is after the awaited
            // action completes, so it shows for the whole run.
            using (new BRATEFEN.Common.WaitCursor())
            {
                // The bool returned by action becomes the task's result.
                return await Task.Run(action);
            }
        }

        /// <summary>
        /// 処理を実行する（待機カーソルを出して別スレッドで実行し、結果を返す）
        /// </summary>
        private Task<bool> ExecProgressBarAsync(string loadingMsg, string completeMsg, object waitTime, Func<bool> action)
        {
            // Passes false for cancelable; otherwise identical to the five-argument form.
            return ExecProgressBarAsync(loadingMsg, completeMsg, waitTime, false, action);
        }

        #endregion

        #region 入れ子の型

        /// <summary>プリセットの区分</summary>
        private static class ComDefine
        {
            public enum PRESET
            {
                /// <summary>提供Excel（再提供）</summary>
                KBN_SAI_TEIKYO = 1,
            }
        }

        /// <summary>サーバー呼び出しの種類</summary>
        private enum APIType
        {
            WT_GET,
            WT_POST,
        }

        /// <summary>進捗表示のメッセージID</summary>
        private enum MSG_ID
        {
            PROGRESSBAR_WAITTIME_001,
        }

        /// <summary>進捗表示のメッセージ</summary>
        private static class MSG
        {
            public static string GetCURMsg() => string.Empty;

            public static string GetCMNMsg() => string.Empty;

            public static string GetMessage(MSG_ID id) => string.Empty;
        }

        /// <summary>メッセージ表示</summary>
        private static class MessageManager
        {
            public static void ShowMessage(string message)
            {
                MessageBox.Show(message, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>サーバー呼び出し（エンドポイントへ本文の JSON を送り、応答本文を返す）</summary>
        private static class NorrotoWebServiceCommon
        {
            /// <summary>
            /// body must be JSON for a list of UdtExcelTeikyo, because it is parsed back into that
            /// list before sending.
            /// </summary>
            public static async Task<string> execute(APIType type, string endpoint, string body, Encoding encoding)
            {
                // Both callers send a list of presets; the typed list is what the data-contract writer can send.
                var obj = JsonConvert.DeserializeObject<List<UdtExcelTeikyo>>(body);
                HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, endpoint, obj);
                // An "NG" status raises WebException carrying the endpoint name, so callers see
                // failure as an exception rather than a return value.
                if (ServiceUtility.GetStatus(response) == "NG")
                {
                    throw new System.Net.WebException(endpoint);
                }
                // A response with no content yields null.
                return response.Content == null ? null : await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>JSON の直列化</summary>
        private static class SerializeHelper
        {
            public static string ObjectToSerializerStreamString(object value) => JsonConvert.SerializeObject(value);

            /// <summary>
            /// A null or empty string returns default(T), such as null for a list, without calling
            /// the parser.
            /// </summary>
            public static T DeserializeFromString<T>(string value) => string.IsNullOrEmpty(value) ? default(T) : JsonConvert.DeserializeObject<T>(value);
        }

        /// <summary>原価印（グループコード）の設定</summary>
        private static class NorrotoGenkaMarkMaker
        {
            /// <summary>「部位毎に行属性を集計する」が選ばれているか</summary>
            public static bool GetRaBtnBuikakugyo() => Properties.Settings.Default.MODE5_PRINT_GRP_INFO;
        }

        /// <summary>物件ファイルの保存場所</summary>
        private static class ProjectInfoManager
        {
            /// <summary>
            /// Returns the application's base directory as the starting folder.
            /// </summary>
            public static string InitialDirectory() => AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>パスの結合</summary>
        private static class NorrotoFileManager
        {
            public static string CombinePath(params string[] paths) => Path.Combine(paths);
        }

        /// <summary>提供Excel設定（プリセット）の登録</summary>
        private static class W_EXCEL_OUT_TEIKYOControl
        {
            /// <summary>次のプリセット整理番号</summary>
            public static async Task<string> getExcelOutData()
            {
                // The whole preset list is fetched so the highest number can be found.
                HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.H040_EXCEL_FILE_TEIKYO_GET_LIST, 0);
                var list = ServiceUtility.GetResponseObject<List<UdtExcelTeikyo>>(response) ?? new List<UdtExcelTeikyo>();
                // Null numbers count as 0; for numbers 3, null and 7 the maximum is 7 and "8" is
                // returned, and for an empty list "1" is returned.
                return ((list.Count == 0 ? 0 : list.Max(x => x.EXCEL_TEIKYO_NO ?? 0)) + 1).ToString();
            }

            /// <summary>プリセットを登録し、その番号を返す（失敗時 null）</summary>
            public static async Task<int?> RegistExcelOutTeikyo(UdtRegistExcelTeikyo teikyo)
            {
                HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.H040_EXCEL_FILE_TEIKYO_WRITE_LIST, teikyo);
                // An "NG" status returns null, which callers treat as a failed save.
                if (ServiceUtility.GetStatus(response) == "NG")
                {
                    return null;
                }
                int no;
                // The number comes from the request's PRESET_SEIRI_NO, not from the response, so a
                // non-numeric value gives null even after a successful call.
                return int.TryParse(teikyo.PRESET_SEIRI_NO, out no) ? no : (int?)null;
            }
        }

        #endregion
    }
}
