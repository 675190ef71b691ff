/*
 * Dialog that creates a code-aggregated buken from the buken passed to its constructor, after the
 * user edits its two name fields and picks a user code number. When the application's SystemType
 * is 1, OK first asks the server for buken whose names collide. It narrows that list to entries
 * visible to the logged-in branch code, using a project tree fetched by a second call, and asks
 * the user to confirm. cdShukei then posts the creation request. Success shows a message and
 * closes the window; failure shows either a window listing users returned by the server or a
 * generic error, and leaves this dialog open.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_320_CodeShukei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_320_CodeShukei : KXamRibbonWindow {

        /// <summary>
        /// Created in the constructor but only bound as DataContext on Loaded; both service calls
        /// read the names and the selected user code from it.
        /// </summary>
        private VmCodeShukei viewModel { get; set; }

        /// <summary>
        /// Source buken. cdShukei reads MITSUMORICODE_TXT, BUKEN_NO and PROJECT_NO from it, and
        /// BUKEN_NO must have a value by then because .Value is used.
        /// </summary>
        private UdtIOProjectBukenInf selectBukenInf { get; set; }

        public E010_320_CodeShukei(UdtIOProjectBukenInf bukenInf) {
            InitializeComponent();

            this.selectBukenInf = bukenInf;

            viewModel = new VmCodeShukei();
            // Only the string values are assigned, so edits through the bound view model never
            // write back to bukenInf.
            viewModel.BukenNm1 = bukenInf.BUKEN_NM_1;
            viewModel.BukenNm2 = bukenInf.BUKEN_NM_2;
        }

        /// <summary>
        /// 表示テキストをXamlから設定する
        /// </summary>
        public override void setWindowText() {
            this.Title = Resource.Display.WIN_E010_320;
            setsumei.Content = Resource.Display.TXT_SENTAKU_CODE_BUKEN_SHUKEI;
            userCd1.Content = Resource.Display.TXT_USER_CODE_1;
            userCd2.Content = Resource.Display.TXT_USER_CODE_2;
            userCd3.Content = Resource.Display.TXT_USER_CODE_3;
            userCd4.Content = Resource.Display.TXT_USER_CODE_4;
            userCd5.Content = Resource.Display.TXT_USER_CODE_5;
            // The buken caption from CaptionChangeUtility fills the placeholder in the format
            // string.
            bukenNm1.Content = string.Format(Resource.Display.TXT_BUKEN_NAME_1, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            bukenNm2.Content = string.Format(Resource.Display.TXT_BUKEN_NAME_2, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        private void E010_320_Loaded(object sender, RoutedEventArgs e) {
            // The default is set before DataContext is assigned, so the binding picks up 1 as the
            // initial selection.
            viewModel.SelectUserCode = 1;
            this.DataContext = viewModel;
        }

        /// <summary>
        /// OK押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ok_Click(object sender, RoutedEventArgs e) {

            bool executeFlg;

            // The duplicate-name check and its confirmation only happen for SystemType 1; other
            // types go straight to creation.
            if (((App)Application.Current).SystemType == 1) {
                executeFlg = await checkBukenNm();
                if (!executeFlg) {
                    return;
                }
            }

            // cdShukei has already shown its own error output when it returns false, so the window
            // simply stays open for another try.
            var result = await cdShukei();
            if (result) {
                MessageBox.Show(Resource.Message.IE010_074, Resource.Display.DLG_CODE_SHUKEI_BUKEN_SAKUSEI, MessageBoxButton.OK, MessageBoxImage.Information);
                this.Close();
            }
        }

        /// <summary>
        /// 件名の重複チェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> checkBukenNm() {

            // A null or empty result skips the prompt entirely and returns true.
            var dirtyBukenList = await checkDuplicateBukenNm();

            if (dirtyBukenList != null && dirtyBukenList.Any()) {

                var messageText = Environment.NewLine + Environment.NewLine;
                var caution = false;
                var visibleBukenList = await getVisibleBukenList(dirtyBukenList);

                // Grouping by the concatenated names lists each combined name once; for example,
                // entries "A"+"B" and "AB"+"" both produce the single line "AB".
                foreach (var item in visibleBukenList.GroupBy(x => new { Name = x.BUKEN_NM_1 + x.BUKEN_NM_2 })) {
                    messageText += item.Key.Name + Environment.NewLine;
                    caution = true;
                }

                // The prompt appears only if at least one entry survived the visibility filter; if
                // filtering removed all of them, creation proceeds without asking.
                if (caution) {
                    // Cancel or closing the box returns false, which makes ok_Click return before
                    // any creation request.
                    var select = MessageBox.Show(String.Format(Resource.Message.IC030_009, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken) + messageText, Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                    if (select != MessageBoxResult.OK) {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// リスト内で、件名の重複する部件の一覧を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> checkDuplicateBukenNm() {

            var client = EsHttpClient.Instance;

            // Sends a single-element array holding the current names from the view model with
            // BUKEN_NO set to null.
            var response = await client.SendRequestAsync<UdtBukenInf[]>(this, $"C030_BukenUpdate.svc/CheckDuplicateBukenNm", new UdtBukenInf[] { new UdtBukenInf {
                BUKEN_NO = null, 
                BUKEN_NM_1 = viewModel.BukenNm1,
                BUKEN_NM_2 = viewModel.BukenNm2,
            } });

            var status = ServiceUtility.GetStatus(response);
            // The body is read as the list of colliding buken before the status is examined, and
            // that list is what the method returns.
            var dirtyBukenList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);

            // Enum.Parse throws if the status string is not a member name of this enum.
            if ((ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(
                    typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), status) == ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.DETECTED_DUPLICATED_BUKEN_NM) {
                return dirtyBukenList;
            }

            return dirtyBukenList;
        }

        /// <summary>
        /// 表示できる部件一覧を絞り込む
        /// </summary>
        /// <param name="bukenList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList) {

            // プロジェクトツリー情報をサーバ側から取得し物件情報以外の親子関係を判断
            var projectResult = await getProjectBukenList();

            // Branch code of the logged-in user, compared against SHITEN_CD on each project in the
            // tree.
            var shitenCode = ((App)Application.Current).loginInfo.shitenCode;

            // Without a branch code or a tree, every duplicate is shown unfiltered.
            if (String.IsNullOrEmpty(shitenCode) || projectResult == null) {
                return bukenList;
            }

            // Removals go to this copy so that enumerating bukenList below is not disturbed.
            var visibleBukenList = bukenList.ToList();

            foreach (var item in bukenList) {

                UdtIOProjectBukenInf parentPj;
                UdtIOProjectBukenInf treeProject = null;
                var onView = false;

                var allowBukenList = new List<UdtIOProjectBukenInf>();

                // For an entry with a BUKEN_NO, the walk starts at the parent of its project's
                // parent. The entry itself and the first list entry sharing its PROJECT_NO are
                // collected for possible removal.
                if (item.BUKEN_NO != null) {
                    parentPj = projectResult.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                    treeProject = projectResult.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);

                    allowBukenList.Add(item);
                    allowBukenList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO));
                }

                if (item.OYA_BUKEN_FLG == true) {
                    allowBukenList.Add(item);
                    treeProject = projectResult.FirstOrDefault(x => x.PROJECT_NO == item.OYA_PROJECT_NO);
                }

                // A null flag counts as true here. When the flag is true both blocks run, and this
                // later assignment decides where the walk starts.
                if (item.OYA_BUKEN_FLG ?? true) {
                    allowBukenList.Add(item);
                    treeProject = projectResult.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                }

                // Walks up through OYA_PROJECT_NO. A node with an empty SHITEN_CD is collected and
                // passed; a node matching the user's branch ends the walk; a node with another
                // branch sets onView and is collected. Example: an empty node, then "X" while the
                // user is "Y", then no parent found: onView is true and the collected entries are
                // hidden.
                while (treeProject != null) {

                    if (String.IsNullOrEmpty(treeProject.SHITEN_CD)) {
                        allowBukenList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectResult.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                    } else if (shitenCode == treeProject.SHITEN_CD) {
                        break;
                    } else {
                        onView = true;
                        allowBukenList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectResult.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                    }
                }

                // Collected entries are removed only when some ancestor belonged to another
                // branch.
                if (onView) {
                    foreach (var bukenItem in allowBukenList) {
                        visibleBukenList.Remove(bukenItem);
                    }
                }
            }

            return visibleBukenList;
        }

        /// <summary>
        /// プロジェクトツリー情報を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList() {

            var client = EsHttpClient.Instance;

            HttpResponseMessage response = null;
            // Request without a body; the whole tree comes back in one response.
            var responseObject = await client.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList");
            response = responseObject;

            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(
                     typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST), status) == ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.EXECUTE_ERROR
            ) {
                // An error status yields null, which the caller treats as having no tree
                // information and so leaves the list unfiltered.
                return null;
            }

            // Any status other than EXECUTE_ERROR is treated as success and the body is read as
            // the project tree.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
        }

        /// <summary>
        /// 部件コード集計&抽出
        /// </summary>
        /// <returns></returns>
        private async Task<bool> cdShukei () {

            var wsCreateBukenCodeShukei = new WsCreateBukenCodeShukei();
            wsCreateBukenCodeShukei.BukenCode = this.selectBukenInf.MITSUMORICODE_TXT;
            wsCreateBukenCodeShukei.DataCopyMode = 2;
            wsCreateBukenCodeShukei.BukenName1 = this.viewModel.BukenNm1;
            wsCreateBukenCodeShukei.BukenName2 = this.viewModel.BukenNm2;
            // Throws InvalidOperationException if the source buken has no BUKEN_NO.
            wsCreateBukenCodeShukei.FromPjBkNo = this.selectBukenInf.BUKEN_NO.Value;
            wsCreateBukenCodeShukei.ToProjectNo = this.selectBukenInf.PROJECT_NO;
            wsCreateBukenCodeShukei.RirekiMode = 0;
            wsCreateBukenCodeShukei.SelectInf = null;
            wsCreateBukenCodeShukei.OptionCd = KengenUtility.GetOptionCode();
            // Sends the user code number chosen in the dialog, which starts at 1 from the Loaded
            // handler.
            wsCreateBukenCodeShukei.SelectUserCdNo = this.viewModel.SelectUserCode;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<WsCreateBukenCodeShukei>(this, $"E010_Mitsumori.svc/CreateBukenCdShukei", wsCreateBukenCodeShukei);

            var status = ServiceUtility.GetStatus(response);
            var responseBukenMstInfo = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
            // Only EXECUTE_SUCCESS returns true; every other status falls through to the failure
            // handling below.
            if ((ServiceStatusConstant.E010_CREATE_CD_SHUKEI_BUKEN)Enum.Parse(
                     typeof(ServiceStatusConstant.E010_CREATE_CD_SHUKEI_BUKEN), status) == ServiceStatusConstant.E010_CREATE_CD_SHUKEI_BUKEN.EXECUTE_SUCCESS
            ) {
                return true;
            }

            // On failure the same response body is read again, this time as user rows.
            var haitaData = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            if (haitaData.Count() > 0) {
                // Collapses rows to one per LOGIN_ID and USER_NM pair; for example, three rows for
                // the same user become one.
                haitaData = haitaData.GroupBy(x => new { x.LOGIN_ID, x.USER_NM }).Select(
                    itemGroup => new UdtUchiwakeHaitaRet {
                        LOGIN_ID = itemGroup.Key.LOGIN_ID,
                        USER_NM = itemGroup.Key.USER_NM
                    }
            );

            var window = new Z010_010_HaitaInfo(haitaData);
            // Shown modelessly, so the method returns false without waiting for that window to
            // close.
            window.Show();
            } else {
            MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return false;
        }

        /// <summary>
        /// Closes without sending any request.
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }
    }
}
