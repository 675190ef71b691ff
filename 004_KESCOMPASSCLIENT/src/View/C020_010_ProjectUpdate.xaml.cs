/*
 * Runs a WPF dialog that creates a new project under an optional parent project, or edits an
 * existing one. On load it checks that the mode matches whether a project number was given, fills
 * the branch and estimate-standard combo boxes from web services, then loads the parent and either
 * builds a new record from it or fetches the existing record, and binds that record to the form.
 * On OK it validates input, may reject a branch that differs from the login branch, asks for
 * confirmation, and saves through updateData. For updates, the affected estimate items are fetched
 * before the write and shown in a follow-up dialog after it. Each service helper returns null when
 * the status is SERVICE_ERR, and callers turn that into an error message and a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// プロジェクト更新画面のコードビハインド
    /// </summary>
    public partial class C020_010_ProjectUpdate : KXamRibbonWindow
    {
        #region ==============列挙型定義==============

        /// <summary>
        /// 新規作成フラグ
        /// </summary>
        public enum CREATE_FLG
        {
            /// <summary>
            /// New project: the Loaded handler requires the project number to be null in this mode.
            /// </summary>
            INSERT,
            /// <summary>
            /// Existing project: the Loaded handler requires a non-null project number in this
            /// mode.
            /// </summary>
            UPDATE
        }

        #endregion

        #region ==============プロパティ==============

        /// <summary>
        /// 新規作成フラグ
        /// </summary>
        private CREATE_FLG newFlg { get; set; }


        /// <summary>
        /// プロジェクト番号
        /// </summary>
        private int? projectNo { get; set; }


        /// <summary>
        /// 親プロジェクト番号
        /// </summary>
        private int? oyaProjectNo { get; set; }


        /// <summary>
        /// 親プロジェクト情報
        /// </summary>
        private UdtProjectInf oyaProjectInf { get; set; }


        /// <summary>
        /// プロジェクト情報
        /// </summary>
        private UdtProjectInf projectInf { get; set; }


        /// <summary>
        /// プロジェクト見積部件情報
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> projectBuken { get; set; }

        #endregion
        #region ==============コンストラクタ==============

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="newFlg">新規作成フラグ</param>
        /// <param name="oyaProjectNo">親プロジェクト番号</param>
        /// <param name="projectNo">プロジェクト番号</param>
        public C020_010_ProjectUpdate(CREATE_FLG newFlg, int? oyaProjectNo, int? projectNo)
        {
            // The three constructor values are only stored here; the services are called later, in
            // the Loaded handler.
            InitializeComponent();
            this.newFlg = newFlg;
            this.oyaProjectNo = oyaProjectNo;
            this.projectNo = projectNo;
        }

        #endregion

        #region ==============メソッド==============

        /// <summary>
        /// ウィンドウのテキストを設定する
        /// </summary>
        public override void setWindowText()
        {
            // There is no default case, so a value outside INSERT and UPDATE leaves the title
            // unchanged.
            switch(newFlg)
            { 
                case CREATE_FLG.INSERT:
                    Title = Resource.Display.WIN_C020_010_INSERT;
                    break;
                case CREATE_FLG.UPDATE:
                    Title = Resource.Display.WIN_C020_010_UPDATE;
                    break;
            }
            project.Content = Resource.Display.WIN_C020_010_PROJECT_CODE;
            projectMei.Content = Resource.Display.WIN_C020_010_PROJECT_NAME;
            shiten.Content = Resource.Display.WIN_C020_010_SHITEN;
            mitsumoriki.Content = Resource.Display.WIN_C020_010_MITSUMORIKI;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// LOADEDイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private async void C020_010_Loaded(object sender, RoutedEventArgs e)
        {
            // 新規作成フラグが新規登録、取得するプロジェクト番号がある場合はエラー
            if(newFlg == CREATE_FLG.INSERT && projectNo != null ||
               // 新規作成フラグが更新、取得するプロジェクト番号がない場合はエラー
               newFlg == CREATE_FLG.UPDATE && projectNo == null)
            {
                // Reached for INSERT with a project number or UPDATE without one; the dialog
                // closes before any service is called.
                MessageBox.Show(Resource.Message.EZ999_003, 
                                Resource.Display.DLG_LOAD_ERROR, 
                                MessageBoxButton.OK, 
                                MessageBoxImage.Hand);

                // Setting DialogResult on a window shown modally closes it, and the return stops
                // the rest of the load sequence.
                DialogResult = false;
                return;
            }

            // The steps run in a fixed order: combo lists, then project data, then the binding.
            // Any failure shows the same load error and ends the dialog with false.
            if (!await setComboAsync())
            {
                MessageBox.Show(Resource.Message.EZ999_003, 
                                Resource.Display.DLG_LOAD_ERROR, 
                                MessageBoxButton.OK, 
                                MessageBoxImage.Hand);

                DialogResult = false;
                return;
            }

            // This also sets oyaProjectInf, which setDispState reads below, so it must succeed
            // before that call.
            if (!await setProjectInfAsync())
            {
                MessageBox.Show(Resource.Message.EZ999_003, 
                                Resource.Display.DLG_LOAD_ERROR, 
                                MessageBoxButton.OK, 
                                MessageBoxImage.Hand);

                DialogResult = false;
                return;
            }
            // checkInput and updateData read projectInf rather than the controls, so the form's
            // values reach them through this data context.
            projectUpdate.DataContext = projectInf;

            // Locks the branch and estimate-standard combos whenever the parent already fixes
            // those values.
            setDispState();

            // フォーカスをプロジェクトコードに移動
            projectCode.Focus();
        }

        /// <summary>
        /// okボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // On failure, checkInput has already shown its message and moved focus, so nothing
            // more is done here.
            if(!checkInput())
            {
                return;
            }

            var       message        = string.Empty;

            // The branch check below applies only when SystemType is 1; for any other value the
            // selection is not compared.
            if(App.Current.SystemType == 1)
            {
                ClientConstant.OPT_CODE optCode = App.Current.OptionCode;

                // Rejects the save only when all four conditions hold. For example, login branch
                // "100" with "200" selected and an option code other than SHISYO shows the
                // warning. A null login branch or no selection skips the check.
                if (optCode != ClientConstant.OPT_CODE.SHISYO && 
                    App.Current.loginInfo.shitenCode != null && 
                    shitenList.SelectedValue != null && 
                    App.Current.loginInfo.shitenCode != shitenList.SelectedValue.ToString())
                {
                    // Returns without closing, so the user can change the branch and press OK
                    // again.
                    MessageBox.Show(Resource.Message.WC020_002, 
                                    Resource.Display.DLG_MESSAGE, 
                                    MessageBoxButton.OK, 
                                    MessageBoxImage.Exclamation);

                    return;
                }
            }

            // Picks the confirmation text to match the mode; the same confirmation dialog is used
            // for both modes.
            switch (newFlg)
            { 
                case CREATE_FLG.INSERT:
                    message = Resource.Message.QC000_001;
                    break;
                case CREATE_FLG.UPDATE:
                    message = Resource.Message.QC000_002;
                    break;
            }

            // Passing this as owner keeps the confirmation over this window; choosing Cancel
            // leaves the dialog open and unchanged.
            var msgDialogResult = MessageBox.Show(this, 
                                                  message, 
                                                  Resource.Display.DLG_SAVE_CHECK, 
                                                  MessageBoxButton.OKCancel, 
                                                  MessageBoxImage.Question);

            if (msgDialogResult == MessageBoxResult.OK)
            {
                SetUpdateFlg(false);

                // updateData shows its own error messages, so only the result code is used here.
                var result = await updateData();

                // Only SUCCESS gives true. For example, DB_ERROR from a failed check or write
                // closes the dialog with false.
                if (result == CommonConstant.RESULT.SUCCESS)
                {
                    // 登録、更新フラグ
                    DialogResult = true;
                }
                else
                {
                    DialogResult = false;
                }
            }
        }

        /// <summary>
        /// cancelボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            //画面で設定したデータを使用しないため、処理なし
            DialogResult = false;
        }

        /// <summary>
        /// プロジェクト情報の設定
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private async Task<bool> setProjectInfAsync()
        {
            // A null parent number means the project sits at the top of the project tree.
            if(oyaProjectNo == null)      // プロジェクトツリーの最上位（PJT）
            {
                // An empty object stands in for the parent, so the INSERT branch and setDispState
                // can read its fields without null checks.
                oyaProjectInf = new UdtProjectInf();      // 以下で使われるので、初期化をしておく
            }
            else
            {
                // A failed parent fetch fails the whole load, even in UPDATE mode where only the
                // parent's branch and estimate fields are used later.
                var oyaProjectInfRet = await getProjectInfAsync(oyaProjectNo);
                if (oyaProjectInfRet == null)
                {
                    return false;
                }
                // Stored only after the null check, so oyaProjectInf is never replaced by a failed
                // result.
                oyaProjectInf = oyaProjectInfRet;
            }
            
            switch (newFlg)
            {
                case CREATE_FLG.INSERT:     // INSERT
                    // A new record copies the parent number, branch and estimate standard from the
                    // parent and gets fixed defaults for everything else.
                    projectInf                   = new UdtProjectInf();
                    projectInf.OYA_PROJECT_NO    = oyaProjectInf.PROJECT_NO;       // 親Pjt番号
                    projectInf.SHITEN_CD         = oyaProjectInf.SHITEN_CD;        // 支店コード
                    projectInf.MITSUMORIKI_KBN   = oyaProjectInf.MITSUMORIKI_KBN;   // 見積基準区分
                    // Stored as the number -1, the value used here for a new record.
                    projectInf.PROJECT_COLOR     = -1;                             // プロジェクト表示色初期値 設定無し（白）
                    projectInf.OYA_BUKEN_FLG     = false;                          // 親物件フラグ
                    projectInf.KANMIN_KBN        = 0;                              // 官民区分
                    projectInf.FUKUGO_FLG        = false;                          // 複合物件フラグ
                    break;
                case CREATE_FLG.UPDATE:     // UPDATE
                    // UPDATE replaces the whole record with the server copy, so nothing is
                    // inherited from the parent in this mode.
                    var projectInfRet = await getProjectInfAsync(projectNo);
                    if (projectInfRet == null)
                    {
                        return false;
                    }

                    projectInf = projectInfRet;
                    break;
            }
            // Reached only when both the parent and the record are set; the Loaded handler binds
            // projectInf right after this.
            return true;
        }

        /// <summary>
        /// プロジェクト情報を取得する
        /// </summary>
        /// <param name="projectNo">プロジェクト番号</param>
        /// <returns>プロジェクト情報</returns>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            //WsParam作成
            WsSearchProjectBuken wsProject = 
                new WsSearchProjectBuken()
                {
                    ProjectNo     = projectNo,
                    OptionCode    = KengenUtility.GetOptionCode()
                };

            // Every service call in this class goes through the same EsHttpClient.Instance.
            var httpClient = EsHttpClient.Instance;

            var response = 
                await httpClient.SendRequestAsync(this,
                                                  "C000_Common.svc/GetProjectInf", 
                                                  wsProject);

            // Enum.Parse throws if the status string is null or names no member, so an unexpected
            // status raises an exception instead of returning null.
            string status = ServiceUtility.GetStatus(response);

            //DBアクセスでエラーの場合は、、処理を抜ける
            if((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C000_GET_PROJECT_INF)
                                Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C000_GET_PROJECT_INF), 
                                           status) == 
                                    K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C000_GET_PROJECT_INF.SERVICE_ERR)
            {
                // Only SERVICE_ERR counts as failure. Any other parsed status falls through to
                // reading the response body.
                return null;
            }
            //プロジェクト情報を取得する
            return ServiceUtility.GetResponseObject<UdtProjectInf>(response);
        }

        /// <summary>
        /// コンボボックスを設定する
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private async Task<bool> setComboAsync()
        {
            // The returned list already starts with a blank entry, so the branch combo offers an
            // empty choice.
            var shitenListRet = await getShitenListAsync();

            if(shitenListRet == null)
            {
                return false;
            }

            // Item sources are set here, before the DataContext is assigned in the Loaded handler.
            shitenList.ItemsSource = shitenListRet;

            IList<UdtHanyoNamePrm> kbnmeiList = new List<UdtHanyoNamePrm>();

            // 見積基準
            kbnmeiList.Add(new UdtHanyoNamePrm(4140));

            // Requests the name list for one category code, 4140, which is also the only entry in
            // the request list.
            var mitsumorikiListRet = await getHanyoNameListAsync(kbnmeiList);

            if(mitsumorikiListRet == null)
            {
                return false;
            }

            // Copies the result into a new list so a blank row can be added without changing the
            // returned sequence. For example, 3 names from the service give 4 combo entries.
            List<UdtHanyoNameRet> udtHanyoMeiList = new List<UdtHanyoNameRet>(mitsumorikiListRet);
            udtHanyoMeiList.Insert(0, new UdtHanyoNameRet());
            // The blank entry at index 0 lets the estimate-standard combo show no selection.
            mitsumoriList.ItemsSource = udtHanyoMeiList;

            return true;
        }
        /// <summary>
        /// 画面表示状態を設定する
        /// </summary>
        private void setDispState()
        {
            // When the parent carries a branch, the new or edited project keeps it and the combo
            // is locked. With no parent branch, the combo stays editable.
            if (oyaProjectInf.SHITEN_CD != null)
            {
                shitenList.IsEnabled = false;
            }

            // Same rule for the estimate standard: it is locked when the parent has one.
            if (oyaProjectInf.MITSUMORIKI_KBN != null)
            {
                mitsumoriList.IsEnabled = false;
            }
        }

        /// <summary>
        /// 支店リストを取得する
        /// </summary>
        /// <returns>UdtReadShitenListRet(支店リスト)</returns>
        private async Task<IEnumerable<UdtReadShitenListRet>> getShitenListAsync()
        {
            // Calls the branch-list service with no request parameters.
            var httpClient = EsHttpClient.Instance;

            var response = 
                await httpClient.SendRequestAsync(this,
                                                  "Z010_Shiten.svc/GetShitenList");
            // Parsed against the branch-list status enum; as in the other helpers, only
            // SERVICE_ERR returns null.
            string status = ServiceUtility.GetStatus(response);

            if((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_SHITEN_LIST)
                                Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_SHITEN_LIST), 
                                           status) == 
                                    K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_SHITEN_LIST.SERVICE_ERR)
            {
                return null;
            }
            // Copied into a List so that an entry can be inserted at the front.
            var shitenList = new List<UdtReadShitenListRet>(ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response));
            // The empty first entry becomes the blank choice in the branch combo.
            shitenList.Insert(0, new UdtReadShitenListRet());

            return shitenList;
        }

        /// <summary>
        /// 汎用名称リストを取得する
        /// </summary>
        /// <param name="kbnmeiList">区分名称リスト</param>
        /// <returns>汎用名称リスト</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnmeiList)
        {
            var httpClient = EsHttpClient.Instance;

            // The category list and option code travel together in one request.
            WsHanyoMeisho wsHanyoNameList = new WsHanyoMeisho()
            {
                HanyoMeishoList = kbnmeiList,
                OptionCd        = KengenUtility.GetOptionCode()
            };

            // The parentheses around the await do not change the result; the response is used the
            // same way as in the other helpers.
            var response = 
                (await httpClient.SendRequestAsync(this,
                                                   "Z010_HanyoName.svc/GetHanyoNameList", 
                                                   wsHanyoNameList));
            string status = ServiceUtility.GetStatus(response);

            if((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)
                        Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), 
                                   status) == 
                            K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SERVICE_ERR)
            {
                // A null return makes setComboAsync fail, which fails the load.
                return null;
            }
            // Returned without a blank row; setComboAsync adds it.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// データを更新する
        /// </summary>
        /// <returns>処理結果</returns>
        protected override async Task<CommonConstant.RESULT> updateData()
        {
            //見積管理情報がない場合、更新対象データはないので処理なし
            projectBuken = new List<UdtIOProjectBukenInf>();

            // Only an existing project can already have estimate items. For INSERT, projectBuken
            // stays the empty list assigned above.
            if (newFlg == CREATE_FLG.UPDATE)            // UPDATE
            {
                // The check runs before the write. If it fails, the write is never attempted and
                // DB_ERROR is returned.
                var shitenMitsumoriki = await chkMitsumoriAsync(projectInf);
                if (shitenMitsumoriki == null)
                {
                    MessageBox.Show(Resource.Message.EC020_001, 
                                    Resource.Display.DLG_SAVE_ERROR, 
                                    MessageBoxButton.OK, 
                                    MessageBoxImage.Hand);

                    return CommonConstant.RESULT.DB_ERROR;
                }
                // Kept for the follow-up dialog, which is shown only after the write succeeds.
                projectBuken = shitenMitsumoriki;
            }

            // The returned record is used only for the null check; projectInf itself is not
            // replaced by it.
            var result = await updateProjectInfAsync(projectInf);
            if (result == null)
            {
                MessageBox.Show(Resource.Message.EZ999_006, 
                                Resource.Display.DLG_SAVE_RESULT, 
                                MessageBoxButton.OK, 
                                MessageBoxImage.Hand);
                // DB_ERROR makes ok_Click close the dialog with false.
                return CommonConstant.RESULT.DB_ERROR;
            }
            
            // 見積管理情報が１件以上の場合、確認ダイアログを表示する
            if (projectBuken.Count() >= 1)
            {
                // Reached after a successful write when the check found at least one estimate
                // item. The user is warned first, then the items are shown with the selected
                // branch and estimate-standard texts.
                MessageBox.Show(Resource.Message.WC020_001,
                                Resource.Display.DLG_SHITEN_MITSUMORIKI_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);

                // 支店／見積基準画面
                var C020_020_ShitenMitsumoriki = 
                    new C020_020_ShitenMitsumoriki(projectBuken, 
                                                   (string)shitenList.Text,
                                                   (string)mitsumoriList.Text);

                // Setting the owner keeps the follow-up window tied to this one.
                C020_020_ShitenMitsumoriki.Owner = this;
                // ShowDialog blocks until the follow-up window closes. Its result is ignored, so
                // the save still counts as SUCCESS.
                C020_020_ShitenMitsumoriki.ShowDialog();
            }

            // Returned both when there were no estimate items and after the follow-up dialog
            // closes.
            return CommonConstant.RESULT.SUCCESS;
        }

        /// <summary>
        /// プロジェクト情報を更新する
        /// </summary>
        /// <param name="projectInf">プロジェクト情報</param>
        /// <returns>プロジェクト情報</returns>
        private async Task<UdtProjectInf> updateProjectInfAsync(UdtProjectInf projectInf)
        {
            //WsParam作成
            WsIOProjectBuken wsProjectInf =
                new WsIOProjectBuken()
                {
                    ProjectInf  = new UdtProjectInf[] { projectInf },
                    OptionCode  = KengenUtility.GetOptionCode()
                };

            // The record is sent as a one-element array in a WsIOProjectBuken request, the same
            // shape the check call uses.
            var httpClient = EsHttpClient.Instance;

            var response =
                    await httpClient.SendRequestAsync(this,
                                                      "C020_ProjectUpdate.svc/WriteProjectInf",
                                                      wsProjectInf);

            // Parsed against the project-update status enum; any status other than SERVICE_ERR is
            // treated as success.
            string status = ServiceUtility.GetStatus(response);

            //更新失敗の場合は、処理を抜ける
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF)
                                Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF),
                                           status) ==
                                    K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF.SERVICE_ERR)
            {
                // A null return makes updateData show the save-failure message.
                return null;
            }

            //プロジェクト情報を取得する
            return ServiceUtility.GetResponseObject<UdtProjectInf>(response);
        }

        /// <summary>
        /// プロジェクト見積明細情報から見積管理情報を取得する
        /// </summary>
        /// <param name="projectInf">プロジェクト情報</param>
        /// <returns>見積管理情報</returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> chkMitsumoriAsync(UdtProjectInf projectInf)
        {
            //WsParam作成
            WsIOProjectBuken wsProjectBuken =
                new WsIOProjectBuken()
                {
                    ProjectInf = new UdtProjectInf[] { projectInf },
                    OptionCode = KengenUtility.GetOptionCode()
                };

            // Sends the unsaved projectInf, so the check sees the values the user has just
            // entered.
            var httpClient = EsHttpClient.Instance;

            var response =
                    await httpClient.SendRequestAsync(this,
                                                      "C020_ProjectUpdate.svc/CheckShitenMitsumoriki",
                                                      wsProjectBuken);

            // This status is parsed with the same enum type as the write call.
            string status = ServiceUtility.GetStatus(response);

            //チェック失敗の場合は、処理を抜ける
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF)
                                Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF),
                                           status) ==
                                    K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF.SERVICE_ERR)
            {
                // A null return is treated as failure by updateData, and nothing is written.
                return null;
            }

            //見積管理情報を取得する
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
        }

        /// <summary>
        /// プロジェクト情報のチェックを行う
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool checkInput()
        {
            // The project name is the only required field. A null or empty name fails, but a name
            // of only spaces passes.
            if (String.IsNullOrEmpty(projectInf.PROJECT_NM))
            {
                MessageBox.Show(Resource.Message.WC020_003,
                                Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);

                // Focus goes to the name field so the user can correct it; the dialog stays open.
                projectName.Focus();
                return false;
            }

            // Reaching this line means the name check passed and ok_Click continues.
            return true;
        }

        #endregion
    }
}
