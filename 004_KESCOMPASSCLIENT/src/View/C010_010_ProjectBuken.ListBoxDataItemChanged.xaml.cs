/*
 * Calls three web services through the shared EsHttpClient and turns each status string into a
 * return value or a status-bar update. It also handles selection in the estimate-count list box:
 * it loads the chosen record's buken info and opens estimate input for it. Each service method
 * parses the returned status into its own ServiceStatusConstant enum and checks it against a
 * single member, ERROR or NORMAL_END. The list handler coordinates with other handlers of the
 * window through the shared sem semaphore and the RirekiSelectEventLocked flag. It also detaches
 * the project tree and spread selection handlers while estimate input runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>汎用名称取得サービスを呼ぶ
        /// </summary>
        /// <param name="hanyoNameList">汎用名称の取得条件リスト</param>
        /// <returns>汎用名称取得サービスの結果</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            WsHanyoMeisho webServiceData = new WsHanyoMeisho();
            // パラメーターをセット
            webServiceData.HanyoMeishoList = hanyoNameList;
            // The option code comes from KengenUtility and is sent with every generic-name request
            // alongside the caller's condition list.
            webServiceData.OptionCd = KengenUtility.GetOptionCode();

            // WebServiceを実行
            string status = null;

            EsHttpClient ins = EsHttpClient.Instance;

            // Unlike the other two service calls here, this one passes the window itself as the
            // first argument of SendRequestAsync.
            HttpResponseMessage responseMessage = await ins.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", webServiceData);

            status = ServiceUtility.GetStatus(responseMessage);

            // Enum.Parse needs the status to match a member name of the enum exactly. Only ERROR
            // gives null to the caller; any other status falls through and the body is
            // deserialized.
            if (((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMessage);
        }

        #region "物件削除サービス"

        /// <summary>物件削除サービスを呼ぶ
        /// </summary>
        /// <param name="bukenInf">削除する物件の情報</param>
        /// <returns>戻り値となる</returns>
        private async Task<bool> deleteProjectBukenTreeAsync(WsIOProjectBuken bukenInf)
        {
            // WebServiceを実行
            string status = null;

            EsHttpClient ins = EsHttpClient.Instance;

            // The buken info passed in is sent unchanged as the request body.
            HttpResponseMessage responseMessage = await ins.SendRequestAsync(null, "C050_Trash.svc/DeleteProjectBukenTree", bukenInf);

            status = ServiceUtility.GetStatus(responseMessage);

            // The response body is never read: ERROR gives false and every other status gives
            // true.
            if (((ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE), status)) == ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.ERROR)
            {
                return false;
            }

            return true;
        }

        #endregion


        #region "容量チェックサービス"

        /// <summary>容量チェックサービスを呼ぶ
        /// </summary>
        private async void callCheckDataSizeAsync()
        {
            IEnumerable<UdtCheckDataSize> checkSize = null;

            WsIOProjectBuken waitedData = new WsIOProjectBuken();
            // commentLimit is fixed at 0.2 for every size check and sent as the only value set on
            // the request object.
            waitedData.commentLimit = 0.2M;

            // WebServiceを実行
            string status = null;

            EsHttpClient ins = EsHttpClient.Instance;
            HttpResponseMessage responseMessage = await ins.SendRequestAsync(null, "C010_ProjectBuken.svc/Check_DataSize", waitedData);
            status = ServiceUtility.GetStatus(responseMessage);

            // Only NORMAL_END changes the UI. Other statuses still deserialize the body but leave
            // statusPath as it was.
            if (((ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF)Enum.Parse(typeof(ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF), status)) == ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF.NORMAL_END)
            {
                checkSize = ServiceUtility.GetResponseObject<IEnumerable<UdtCheckDataSize>>(responseMessage);

                // メッセージ表示
                string msg = checkSize.FirstOrDefault().MESSAGE;
                // The first result's MESSAGE is shown as plain text first, so messages without a
                // percentage keep the default look.
                this.statusPath.Content = msg;

                // "(9X%"を抽出
                Match match = Regex.Match(msg, @"\((\d+)%");
                if (match.Success)
                {
                    int percent = int.Parse(match.Groups[1].Value);
                    if (percent >= 90)
                    {
                        // The string content is replaced by a TextBlock carrying the same text, so
                        // only the colour changes.
                        this.statusPath.Content = new TextBlock
                        {
                            Text = msg,
                            Foreground = new SolidColorBrush(Colors.Red)
                        };
                    }
                }
            }
            else
            {
                checkSize = ServiceUtility.GetResponseObject<IEnumerable<UdtCheckDataSize>>(responseMessage);
            }
        }
        #endregion

        /// <summary>
        /// DataItemChangedイベント:見積回数リスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ListBox_DataItemChanged(object sender, RoutedEventArgs e)
        {
            if (!this.RirekiSelectEventLocked)
            {
                // The semaphore is taken only while RirekiSelectEventLocked is false. Once taken the
                // flag reads true, so the finally block below does not release it; it stays held
                // until RecentBukenList_MouseEnter or home_MouseDown releases it. If one of them
                // releases it before this handler ends, the release below finds the slot free and throws.
                await this.sem.WaitAsync().ConfigureAwait(false);
            }
            // The outer try/finally makes the release check run whether the inner work completes
            // or its catch block runs.
            try
            {
                // Any exception from the lookup or estimate input is caught here and ends in
                // this.Show() rather than propagating out of the async void handler.
                try
                {
                    if (sender != null && sender is KListBox)
                    {
                        KListBox rireki = sender as KListBox;
                        if (rireki != null)
                        {
                            object rirekiSelectedItem = rireki.SelectedItem;
                            UdtBukenRirekiRet selectedRireki = null;
                            if (rirekiSelectedItem != null && rirekiSelectedItem is UdtBukenRirekiRet)
                            {
                                // リストボックスのアイテムを見積回数レコードセットにキャストして、項目を参照
                                UdtBukenRirekiRet bukenRirekiItem = rirekiSelectedItem as UdtBukenRirekiRet;
                                // The selected item counts only if it is still in bukenRireki. An
                                // item not in that list leaves selectedRireki null, and the
                                // handler does nothing further.
                                if (this.bukenRireki.Contains(bukenRirekiItem) == true)
                                {
                                    selectedRireki = bukenRirekiItem;
                                }
                            }

                            // 見積回数の物件情報
                            UdtIOProjectBukenInf_List rirekiItem = null;
                            // A selected record with no BUKEN_NO is skipped the same way as no
                            // selection.
                            if (selectedRireki != null && selectedRireki.BUKEN_NO != null)
                            {
                                // 物件情報の取得
                                UdtBukenInf tBukenInf = await getBukenInfAsync(selectedRireki.BUKEN_NO);

                                // レコードが取得できなかった、または、物件情報が削除されていた場合は処理を抜ける
                                if (tBukenInf == null || tBukenInf.DELETE_FLG == true)
                                {
                                    // A missing record and a record flagged as deleted get the
                                    // same message, and estimate input is not opened.
                                    MessageBox.Show(Message.IC010_008, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                                else
                                {
                                    // 選択行の物件情報が取得出来た場合は見積入力処理を呼び出す。
                                    rirekiItem = new UdtIOProjectBukenInf_List(tBukenInf);

                                    // Detaching these handlers and clearing
                                    // canPjSpreadSelectionChanged keeps selection changes made
                                    // during callMitsumoriInputForRireki from re-entering the tree
                                    // and spread selection logic.
                                    this.projectTree.SelectedItemChanged -= new RoutedPropertyChangedEventHandler<object>(projectTree_SelectedItemChanged);
                                    this.projectSpread.SelectionChanged -= new EventHandler(projectSpread_SelectionChanged);
                                    canPjSpreadSelectionChanged = false;

                                    // Estimate input is awaited, so the handlers stay detached
                                    // until it finishes.
                                    await callMitsumoriInputForRireki(rirekiItem);

                                    // Handlers are reattached in the reverse order from the
                                    // detach, and the flag is set back to true before the tree
                                    // handler returns.
                                    this.projectSpread.SelectionChanged += new EventHandler(projectSpread_SelectionChanged);
                                    canPjSpreadSelectionChanged = true;
                                    this.projectTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(projectTree_SelectedItemChanged);
                                }
                            }
                        }

                    }
                }
                catch
                {
                    // Showing the window again is the only recovery step. Detached handlers and
                    // the cleared flag are not restored in this path.
                    this.Show();
                }
            }
            finally
            {
                if (!this.RirekiSelectEventLocked)
                {
                    this.sem.Release();
                }
            }
        }
    }
}
