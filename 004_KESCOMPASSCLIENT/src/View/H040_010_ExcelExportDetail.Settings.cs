/*
 * Supplies the nested types that let this screen use helpers written against other interfaces.
 * DealInfo runs the screen's own async checks on its dispatcher and wraps each outcome in a
 * Result<bool>; its Screen must be assigned first. Utility sets combo box sources and selections
 * through each box's dispatcher, so it can be called from pool threads. ClientUtility and
 * ServiceProxy make blocking HTTP calls through EsHttpClient. An "NG" status becomes default,
 * which the list getters turn into empty lists.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CL = K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail：コンボボックス、汎用名称・提供Excel設定の取得、出力履歴と印刷設定の確認
    /// </summary>
    public partial class H040_010_ExcelExportDetail
    {
        #region 出力履歴・印刷設定

        /// <summary>出力履歴・印刷設定・内訳指定の確認</summary>
        private readonly CommonInstance mCommonInstance = new CommonInstance();

        /// <summary>接続先（このクライアントの接続先を使う）</summary>
        private readonly string mConnectInfo = string.Empty;

        /// <summary>出力情報（帳票の選択）</summary>
        private readonly ExportInfo mExportInfo = new ExportInfo();

        /// <summary>出力履歴・印刷設定・内訳指定の確認</summary>
        private class CommonInstance
        {
            public DealInfo Deal { get; } = new DealInfo();
        }

        /// <summary>出力履歴・印刷設定・内訳指定の確認（画面のサーバー呼び出しを画面のスレッドで実行し、その成否を返す）</summary>
        private class DealInfo
        {
            /// <summary>呼び出す画面</summary>
            public H040_010_ExcelExportDetail Screen { get; set; }

            public CL.DataAccess.Result<bool> deleteExcelOutputRireki(string connectInfo, string selectId) => this.Run(this.Screen.DeleteExistDataFromHistory);

            public CL.DataAccess.Result<bool> getPrintSeteiInf(string connectInfo) => this.Run(this.Screen.GetPrintSeteiData);

            public CL.DataAccess.Result<bool> getUchiwakeShiteiInf(string connectInfo) => this.Run(this.Screen.GetShiteiUchiwakeTree);

            /// <summary>
            /// Dispatcher.Invoke starts the async method on the screen's thread and returns its
            /// Task, and .Result then blocks until it completes. A Screen that was never assigned
            /// throws NullReferenceException.
            /// </summary>
            private CL.DataAccess.Result<bool> Run(Func<Task<bool>> call) => new CL.DataAccess.Result<bool>(this.Screen.Dispatcher.Invoke(call).Result);
        }

        /// <summary>出力情報</summary>
        private class ExportInfo
        {
            public ReportSelectInfo ReportSelect { get; } = new ReportSelectInfo();
        }

        /// <summary>選んだ帳票</summary>
        private class ReportSelectInfo
        {
            /// <summary>
            /// The report ID defaults to "H040".
            /// </summary>
            public string SelectID { get; set; } = "H040";
        }

        #endregion

        #region 区分

        /// <summary>帳票種別区分</summary>
        private enum OyakunSyubetsuKbn
        {
            /// <summary>設定書</summary>
            Setteisyo = 1,
        }

        /// <summary>Excel出力形式区分</summary>
        private enum ExcelOutputFormatKbn
        {
            /// <summary>設定書</summary>
            Setteisyo = 1,
        }

        /// <summary>汎用名称のコンボボックスに表示する項目</summary>
        private static class HanyoMeisyoCdNm
        {
            /// <summary>
            /// nameof yields "HANYO_NM", so the display path follows any rename of that property.
            /// </summary>
            public const string HanyoMeisyo = nameof(UdtHanyoNameRet.HANYO_NM);
        }

        /// <summary>サーバーの呼び出し口</summary>
        private interface IG_CON_CUST
        {
        }

        #endregion

        #region 入れ子の型

        /// <summary>コンボボックスの設定</summary>
        private static class Utility
        {
            /// <summary>一覧を項目に設定する</summary>
            public static void Initialize_Combobox(ComboBox comboBox, IEnumerable items, string displayMemberPath = null, string selectedValuePath = null)
            {
                // Invoke marshals the assignment to the combo box's own thread. The items are
                // copied into a List<object>, so later changes to the source are not seen. A null
                // items argument throws ArgumentNullException, and a null display path shows each
                // item's ToString.
                comboBox.Dispatcher.Invoke(() =>
                {
                    comboBox.DisplayMemberPath = displayMemberPath;
                    comboBox.SelectedValuePath = selectedValuePath;
                    comboBox.ItemsSource = items.Cast<object>().ToList();
                });
            }

            /// <summary>値の項目を選ぶ</summary>
            public static void SelectHanyomeisyoCMB(object value, ComboBox comboBox)
            {
                comboBox.Dispatcher.Invoke(() => comboBox.SelectedItem = value);
            }

            /// <summary>番号の項目を選ぶ（範囲外は最後の項目）</summary>
            public static void Selected_Combobox(int index, ComboBox comboBox)
            {
                // The index is capped at the last item: with 5 items an index of 9 selects 4, and
                // an empty list gives -1, which clears the selection. WPF rejects indexes below -1
                // with an ArgumentException.
                comboBox.Dispatcher.Invoke(() => comboBox.SelectedIndex = Math.Min(index, comboBox.Items.Count - 1));
            }
        }

        /// <summary>階層(大項目)名称の設定</summary>
        private class HierarchySetting
        {
            public int RootGyoFmtNameSettingLevel { get; set; }

            public IList<UdtHanyoNamePrm> hanyoNameList { get; set; } = new List<UdtHanyoNamePrm>();
        }

        /// <summary>サーバー呼び出しと画面の共通処理</summary>
        private static class ClientUtility
        {
            /// <summary>階層(大項目)名称の設定（設定がなければ null）</summary>
            public static HierarchySetting Hierarchy => null;

            /// <summary>出力用の階層(大項目)名称の設定（設定がなければ null）</summary>
            public static HierarchySetting HierarchyOutPut => null;

            /// <summary>サーバー呼び出し</summary>
            public static ServiceProxy WcfProxy { get; } = new ServiceProxy();

            /// <summary>子要素を探す</summary>
            public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
                => BRATEFEN.Utility.ClientUtility.FindVisualChild<T>(parent);

            /// <summary>処理を別スレッドで実行する（例外は exeptionAfterDoSomething に渡す）</summary>
            public static async Task WcfAccessAsync<TProxy>(Action action, SYMETEC_COMMON_LIB.Enums.PrgHistoryKbn? historyKbn = null,
                Func<Exception, object> exeptionAfterDoSomething = null)
            {
                // The filter catches only when a handler is given, and the handler's return value
                // is discarded. Without a handler, the exception reaches the awaiting caller.
                try
                {
                    await Task.Run(action);
                }
                catch (Exception ex) when (exeptionAfterDoSomething != null)
                {
                    exeptionAfterDoSomething(ex);
                }
            }

            /// <summary>エラーを表示する</summary>
            public static void MessageBoxDispError(Exception ex)
            {
                // Runs through the application dispatcher, so it can be called from any thread.
                Application.Current.Dispatcher.Invoke(() =>
                    MessageBox.Show(ex.Message, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error));
            }

            /// <summary>内訳書ヘッダ情報（得意先の内訳書）</summary>
            public static IEnumerable<UdtUchiwakeHeaderData> UchiwakeHeaderDataGet(string tokuisakiCd)
                => WcfProxy.Get<List<UdtUchiwakeHeaderData>>(ServiceConstant.H040_EXCEL_FILE_TEIKYO_GET_LIST, tokuisakiCd) ?? new List<UdtUchiwakeHeaderData>();

            /// <summary>内訳書明細情報（行の内訳書明細）</summary>
            public static IEnumerable<UdtUchiwakeMeisai> UchiwakeMeisaiDataGet(string gyoId)
                => WcfProxy.Get<List<UdtUchiwakeMeisai>>(ServiceConstant.H040_EXCEL_FILE_TEIKYO_GET_LIST, gyoId) ?? new List<UdtUchiwakeMeisai>();
        }

        /// <summary>サーバー呼び出し（このクライアントのエンドポイントを同期で呼ぶ）</summary>
        private class ServiceProxy
        {
            /// <summary>エンドポイントを呼び、応答を返す（失敗時 default）</summary>
            public T Get<T>(string endpoint, object prm)
            {
                // Blocks the calling thread until the request finishes. An "NG" status gives
                // default(T), which is null for the list types used here.
                HttpResponseMessage response = EsHttpClient.Instance.SendRequestAsync(null, endpoint, prm).Result;
                return ServiceUtility.GetStatus(response) == "NG" ? default(T) : ServiceUtility.GetResponseObject<T>(response);
            }

            /// <summary>汎用名称</summary>
            public IEnumerable<UdtHanyoNameRet> GetHanyoMeisyoListMulti(OyakunSyubetsuKbn kbn, IList<UdtHanyoNamePrm> hanyoNameList)
            {
                var wsHanyoMeisho = new WsHanyoMeisho();
                wsHanyoMeisho.HanyoMeishoList = hanyoNameList;
                wsHanyoMeisho.OptionCd = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode();
                // The request carries the name lists together with the option code from
                // KengenUtility.
                return Get<IEnumerable<UdtHanyoNameRet>>("Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);
            }

            /// <summary>提供Excel設定の一覧</summary>
            public IEnumerable<UdtExcelTeikyo> GetExcelTeikyo(OyakunSyubetsuKbn kbn, ExcelOutputFormatKbn formatKbn)
                => Get<List<UdtExcelTeikyo>>(ServiceConstant.H040_EXCEL_FILE_TEIKYO_GET_LIST, (int)formatKbn) ?? new List<UdtExcelTeikyo>();
        }

        #endregion
    }
}
