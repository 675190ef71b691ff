/*
 * This backup window exports the properties it is given to .exp files in a chosen folder and then
 * closes itself. When it loads, it fetches the branch list and then, one by one, the current
 * server copy of each property. Next it runs the export loop on a background task, writing one
 * file per property. The loaded data is kept in fields: the property entries and branch list
 * filled in by the Loaded handler and read by the export loop. The cancel handler signals the
 * token that the loop checks before each property.
 */
using Infragistics.Windows.Controls;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_011_BackUp.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_011_BackUp : Window
    {

        /// <summary>
        /// The timestamp is fourteen digits (year, month, day, hour, minute, second) and becomes
        /// the first part of every backup file name.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyyMMddHHmmss";
        private const string FILE_EXTENSION = ".exp";

        /// <summary>
        /// This token source is shared by the cancel handler, which signals it, and the export
        /// loop, which observes it.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        private List<UdtBukenInf> backupBukenList;
        private Dictionary<int?, string> backupBukenList_FileName;
        private string backupFolderPath;
        private string iniFilePath;
        private IEnumerable<UdtReadShitenListRet> retShitenList;
        /// <summary>
        /// Holds one export entry per property, added in the order of the constructor's list, and
        /// is read only by the export loop.
        /// </summary>
        private List<UdtIOProjectBukenInf_List> bukeninflist = new List<UdtIOProjectBukenInf_List>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="backUpBukenList">バックアップする物件情報</param>
        /// <param name="backupFolderPath">バックアップ先フォルダ</param>
        public C010_011_BackUp(List<UdtBukenInf> backUpBukenList, string backupFolderPath)
        {
            InitializeComponent();
            this.backupBukenList = backUpBukenList;
            this.backupFolderPath = backupFolderPath;
        }

        /// <summary>Loadedイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">routed event arguments</param>
        private async void C010_011_Loaded(object sender, RoutedEventArgs e)
        {
            // タイトルバー消去
            this.WindowStyle = WindowStyle.None;

            //キャンセルボタンを非表示
            cancel.Visibility = Visibility.Collapsed;

            //ウィンドウテキスト変更
            setWindowText();
            // This is null when the service reports the deleted status, and the export loop then
            // leaves the branch part of each file name empty.
            this.retShitenList = await this.getShitenListAsync();

            // 引数のバックアップしたい物件情報を物件情報を保存用のクラスに設定する。
            foreach (UdtBukenInf data in backupBukenList) {
                // Only the property number is taken from the passed list, so the export uses the
                // server's current data, which is null when the service reports no data.
                UdtBukenInf buken = await getBukenInfAsync(data.BUKEN_NO);
                UdtIOProjectBukenInf_List list = new UdtIOProjectBukenInf_List(buken);
                this.bukeninflist.Add(list);

            }
            // The loop runs on a thread-pool thread, and the window closes only after it has gone
            // through every entry or stopped on cancellation.
            await Task.Run(() => backUpProcess(tokenSource.Token));
            this.Close();

        }

        /// <summary>
        /// ウィンドウテキストを設定する
        /// </summary>
        public void setWindowText()
        {
            Title = "編集物件バックアップ";
            backUpNow.Content = "編集した物件のバックアップを作成しています...";
            cancel.Content = "バックアップを中断して終了";
        }

        /// <summary>
        /// バックアップ処理
        /// </summary>
        private async Task backUpProcess(CancellationToken token)
        {
            //タイムスタンプを取得する。
            DateTime dt = DateTime.Now;
            // The timestamp is taken once, so every file from one run shares the same prefix.
            string timestamp = dt.ToString(DATE_TIME_FORMAT);

            foreach (var list in bukeninflist)
            {
                // An exception for one property, including an unrecognised status from Enum.Parse,
                // is swallowed and the loop moves on to the next property, so that one file is
                // simply not written.
                try
                {
                    // Wrapping the single entry in an array makes each request export one
                    // property, which gives one file per property.
                    UdtIOProjectBukenInf_List[] singleProjectBukenList = { list };
                    // Cancellation is checked only between properties, so a request already in
                    // progress still finishes and its file is written.
                    if (token.IsCancellationRequested) break;
                    WsProjectBukenExport param = new WsProjectBukenExport();
                    param.TargetProjectBuken = singleProjectBukenList;
                    // No owner window is passed here, unlike the two fetch methods, which pass
                    // this window.
                    HttpResponseMessage wcfResult = await EsHttpClient.Instance.SendRequestAsync((Window)null, "C061_ProjectBukenExport.svc/ExportProjectBuken", param);
                    string status = ServiceUtility.GetStatus(wcfResult);
                    // The response is written as a file only when the status is anything other
                    // than FOR_WEB_SERVICE_RESULT.
                    if ((ServiceStatusConstant.C061_EXPORT_PROJECT_BUKEN)Enum.Parse
                        (typeof(ServiceStatusConstant.C061_EXPORT_PROJECT_BUKEN), status) != ServiceStatusConstant.C061_EXPORT_PROJECT_BUKEN.FOR_WEB_SERVICE_RESULT)
                    {
                        //// レスポンスストリームを取得する ////
                        MemoryStream ms = ServiceUtility.GetResponseStream(wcfResult);
                        // With branch "North", code "A-1" and name "X/Y", the name becomes
                        // "<timestamp>_North-A-1-X_Y.exp"; hyphens inside the parts are kept, so
                        // the separators alone cannot split the name back apart.
                        string backupFileName = "{0}_{1}-{2}-{3}.exp";
                        string backUpFullFileName = string.Empty;
                        string shitenNm = string.Empty;

                        //=========================================================
                        // 拠点コードから拠点名を探す。
                        //=========================================================
                        if (!string.IsNullOrEmpty(list.SHITEN_CD) && this.retShitenList != null)
                        {
                            // Both codes are trimmed before comparing, and the first matching
                            // branch supplies the name.
                            UdtReadShitenListRet shiten = this.retShitenList.Where(x => x.SHITEN_CD.Trim().Equals(list.SHITEN_CD.Trim())).FirstOrDefault();
                            if (shiten != null)
                            {
                                shitenNm = shiten.SHITEN_NM.Trim();
                            }
                        }
                        //=========================================================

                        backUpFullFileName = Path.Combine(this.backupFolderPath, string.Format(backupFileName, timestamp,
                                toFileNamePart(shitenNm), toFileNamePart(list.MITSUMORICODE_TXT), toFileNamePart(list.BUKEN_NM_1)));

                        //// ファイルを書き出す ////
                        ClientUtility.WriteAllBytes(new FileInfo(backUpFullFileName), ms.ToArray());
                    }

                }
                catch (Exception)
                {
                }



            }


        }


        /// <summary>
        /// Windowのキャンセルボタンが押された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">routed event arguments</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // This only signals the token; the loop notices it before its next property.
            tokenSource.Cancel();
        }

        /// <summary>
        /// ファイル名に使えない文字を置き換える
        /// </summary>
        private static string toFileNamePart(object value)
        {
            // A null value converts to an empty string, so a missing field gives an empty name
            // part rather than an exception.
            string text = Convert.ToString(value);
            // Each character that Windows forbids in file names, such as '/' or ':', is replaced
            // with an underscore.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                text = text.Replace(c, '_');
            }
            return text;
        }


        /// <summary>
        /// 拠点情報を取得します
        /// </summary>
        /// <returns>拠点情報の構造体リスト</returns>
        private async Task<IEnumerable<UdtReadShitenListRet>> getShitenListAsync()
        {
            Window win = this;
            // クライアントの送信処理を呼出し
            HttpResponseMessage wcfResult = await EsHttpClient.Instance.SendRequestAsync(win,
                "Z010_Shiten.svc/GetShitenList");

            string status = ServiceUtility.GetStatus(wcfResult);
            // Returns null on the deleted status; any other status falls through to reading the
            // response body.
            if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status) == ServiceStatusConstant.Z010_GET_SHITEN_LIST.FOR_IS_DELETED)
                return null;

            var ret = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(wcfResult);

            return ret;
        }

        /// <summary>
        /// 物件情報を取得します
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>物件情報</returns>
        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            Window win = this;
            // クライアントの送信処理を呼出し
            HttpResponseMessage wcfResult = await EsHttpClient.Instance.SendRequestAsync(win,
                "C030_BukenUpdate.svc/GetBukenInf", bukenNo);

            string status = ServiceUtility.GetStatus(wcfResult);
            // Returns null on the no-data status; otherwise the response body is read as the
            // property information.
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status) == ServiceStatusConstant.C030_GET_BUKEN_INF.FOR_IS_NODATA)
                return null;

            var ret = ServiceUtility.GetResponseObject<UdtBukenInf>(wcfResult);

            return ret;
        }
    }
}
