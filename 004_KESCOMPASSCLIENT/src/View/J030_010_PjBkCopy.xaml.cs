/*
 * Copies a folder, project or buken record through a dialog. The constructor picks a mode from the
 * first source row's OYA_BUKEN_FLG. The Loaded handler hides the controls that mode does not use
 * and fills the bound VmPjBkCopy. The OK handler checks the input, asks the server about duplicate
 * names or codes depending on the edition, then posts prm to a copy service and keeps the window
 * open only when the service reports DUPLICATE_UCHIWAKE. onlyCopyBuken repeats the parameter setup
 * and copy from code, then reads back the new buken. The handlers share mode, prm, selectInf and
 * outputPjInf, and checkResult carries the server check from IsChkBukenCodeAsync_Brinetro to
 * checkBukenCd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using IG_CLIENT_CUSTOM;
using System.Threading.Tasks;
using System.Text;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// J030_010_PjBkCopy.xaml の相互作用ロジック
    /// </summary>
    public partial class J030_010_PjBkCopy : KXamRibbonWindow
    {
        /// <summary>
        /// Chosen once in the constructor and read by the Loaded handler, setWindowText, ok_Click
        /// and onlyCopyBuken to decide which controls show, which captions apply and which copy
        /// service is called.
        /// </summary>
        private enum PJ_BK_MODE
        {
            FOLDER,
            PROJECT,
            BUKEN
        }

        /// <summary>
        /// Only element 0 is ever read, so the list must hold at least one row before the
        /// constructor runs its mode check.
        /// </summary>
        private IList<UdtIOProjectBukenInf_List> inputPjBkList { get; set; }

        /// <summary>
        /// Copy destination: its PROJECT_NO becomes prm.ToProjectNo, and in the print edition its
        /// code and name replace the buken code and names.
        /// </summary>
        private UdtProjectInf outputPjInf { get; set; }

        /// <summary>
        /// Optional selection; when it is null, prm.SelectInf is sent as an empty list.
        /// </summary>
        private UdtIOProjectBukenInf selectInf { get; set; }

        private PJ_BK_MODE mode { get; set; }

        /// <summary>
        /// Rebuilt by the Loaded handler and by onlyCopyBuken, and used as the DataContext, so the
        /// name and code checks read what the user typed through it.
        /// </summary>
        public VmPjBkCopy prm { get; set; }
        /// <summary>
        /// Written by IsChkBukenCodeAsync_Brinetro only when the server does not answer DUPLICATE,
        /// and read by checkBukenCd right after a true result.
        /// </summary>
        private UdtUchiwakeMeisaiDataCheck checkResult { get; set; }
        /// <summary>
        /// Passed unchanged into prm.RirekiMode by both the Loaded handler and onlyCopyBuken.
        /// </summary>
        private int? rirekiMode = 0;
        /// <summary>
        /// Filled by DALRIVO_common.checkPjBuken through ref and shown as the warning text when that
        /// check fails.
        /// </summary>
        private string errorCd = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public J030_010_PjBkCopy(IList<UdtIOProjectBukenInf_List> pjBkList, UdtProjectInf pjInf, UdtIOProjectBukenInf_List selInf)
        {
            InitializeComponent();

            // The three references are stored as given; the mode test below indexes element 0
            // directly.
            inputPjBkList = pjBkList;
            outputPjInf = pjInf;
            selectInf = selInf;

            // フォルダの場合
            if (inputPjBkList[0].OYA_BUKEN_FLG == false)
            {
                // OYA_BUKEN_FLG is a nullable flag, so false, true and null map to the three
                // modes: false gives FOLDER, true gives PROJECT.
                mode = PJ_BK_MODE.FOLDER;
            }
            // プロジェクトの場合
            else if (inputPjBkList[0].OYA_BUKEN_FLG == true)
            {
                mode = PJ_BK_MODE.PROJECT;
            }
            // 物件の場合
            else
            {
                // Reached only when OYA_BUKEN_FLG is null.
                mode = PJ_BK_MODE.BUKEN;
            }
        }

        /// <summary>
        /// Windowが読み込まれた時に実行する処理
        /// </summary>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A fresh view model on every load, so values from an earlier show of the window are
            // not carried over.
            prm = new VmPjBkCopy();

            // コピーモードの表示制御
            switch (mode)
            {
                // フォルダの場合はフォルダ以下のみ見えるようにする
                case PJ_BK_MODE.FOLDER:
                // プロジェクトの場合はプロジェクト以下のみ見えるようにする
                case PJ_BK_MODE.PROJECT:
                    // Folder and project copies have no buken code, names or copy-mode choices, so
                    // these controls are collapsed.
                    bukenCdTxt.Visibility = Visibility.Collapsed;
                    bukenCd.Visibility = Visibility.Collapsed;
                    bukenNm1Txt.Visibility = Visibility.Collapsed;
                    bukenNm1.Visibility = Visibility.Collapsed;
                    all.Visibility = Visibility.Collapsed;
                    uchiwake.Visibility = Visibility.Collapsed;
                    buken.Visibility = Visibility.Collapsed;

                    // Zero-height rows and a zero-width column remove the space the hidden buken
                    // fields took, and the window is then shrunk by 100 in height and 550 in width
                    // to match.
                    bukenCdArea.Height = new GridLength(0, GridUnitType.Pixel);
                    bukenNm1Area.Height = new GridLength(0, GridUnitType.Pixel);
                    bukenNm2Area.Height = new GridLength(0, GridUnitType.Pixel);
                    bukenCol.Width = new GridLength(0, GridUnitType.Pixel);
                    Height -= 100;
                    Width -= 550;

                    // The button grid is moved to column 2 spanning 3 columns so it stays visible
                    // after the buken column is collapsed to zero width.
                    Grid.SetColumn(btnGrid, 2);
                    Grid.SetColumnSpan(btnGrid, 3);

                    // 移動元の情報をセット
                    prm.FromPjBkNo = inputPjBkList[0].GetCopy().PROJECT_NO.Value;
                    // PROJECT_NO.Value throws if the copied source row has no project number; that
                    // line runs before this focus call.
                    child.Focus();

                    // 工房版だったら子以下を見えないようにする
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOBO)
                    {
                        // In the KOBO edition the child option is forced on and then hidden, so
                        // the user cannot turn it off.
                        child.IsChecked = true;
                        child.Visibility = Visibility.Collapsed;
                    }
                    break;

                // 物件の場合は物件以下のみ見えるようにする
                case PJ_BK_MODE.BUKEN:
                    //WEB版の場合コードは入力不可
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.WEB)
                    {
                        // Only the code box is disabled here; the names stay editable unless the
                        // print edition below disables them too.
                        this.bukenCd.IsEnabled = false;
                    }
                    // The child option is hidden for buken copies.
                    child.Visibility = Visibility.Collapsed;

                    // 移動元の情報をセット
                    var fromInf = inputPjBkList[0].GetCopy();

                    // BUKEN_NO.Value throws if the source row has no buken number, so buken mode
                    // needs a row that has one.
                    prm.FromPjBkNo = fromInf.BUKEN_NO.Value;
                    // The source code and names are shown as starting values that the user can
                    // edit before pressing OK.
                    prm.BukenCode = fromInf.MITSUMORICODE_TXT;
                    prm.BukenName1 = fromInf.BUKEN_NM_1;
                    prm.BukenName2 = fromInf.BUKEN_NM_2;

                    //オプションの版ごとの見え方対応
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRINT)
                    {
                        //印刷工房版の場合見積書作成で入力した物件に上書きでコピーできる。(プロジェクトは新規登録する) 
                        //そのためコードや項目は変更不可
                        bukenCd.IsEnabled = false;
                        bukenNm1.IsEnabled = false;
                        bukenNm2.IsEnabled = false;
                        // In the print edition the destination project's code and name overwrite
                        // the source values, and the second name is cleared to null.
                        prm.BukenCode = outputPjInf.PROJECTCODE_TXT;
                        prm.BukenName1 = outputPjInf.PROJECT_NM;
                        prm.BukenName2 = null;
                    }
                    // フォーカスを取得
                    bukenCd.Focus();
                    // Leaves the switch; the parameter setup below applies to every mode.
                    break;
            }

            //パラメータの設定
            prm.ToProjectNo = outputPjInf.PROJECT_NO;
            prm.ChildCopyFlg = true;
            // ToProjectNo comes from outputPjInf in every mode, and ChildCopyFlg starts as true
            // before any user input.
            prm.RirekiMode = rirekiMode;
            // 選択したものを設定
            prm.SelectInf = new List<UdtIOProjectBukenInf>();
            //選択したものがNULLでなければ（フォルダ・プロジェクト以下の場合はコピーなのでNULL→全件取得）
            if (selectInf != null)
            {
                // At most one selection is sent, and none when selectInf is null.
                prm.SelectInf.Add(selectInf);
            }
            // The option code is read from KengenUtility, apart from the App.OptionCode used for
            // edition checks in this window.
            prm.OptionCd = KengenUtility.GetOptionCode();
            // Set last, so bindings first read prm once it is fully filled.
            this.DataContext = prm;
        }

        /// <summary>
        /// Builds the title and labels from the mode and the CaptionChangeUtility wording; in BUKEN
        /// mode child.Content is left alone because that control is collapsed.
        /// </summary>
        public override void setWindowText()
        {
            switch (mode)
            {
                // フォルダの場合はフォルダ
                case PJ_BK_MODE.FOLDER:
                    this.Title = Display.WIN_J030_010_3;
                    child.Content = Display.TXT_COPY_MODE_FOLDER_ONLY;
                    break;
                // プロジェクトの場合はプロジェクト
                case PJ_BK_MODE.PROJECT:
                    // The folder title is fixed, while the project and buken titles insert the
                    // configurable project or buken caption.
                    this.Title = string.Format(Display.WIN_J030_010_1, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    child.Content = string.Format(Display.TXT_COPY_MODE_PROJECT_ONLY, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    break;
                // 物件の場合は物件
                case PJ_BK_MODE.BUKEN:
                    this.Title = string.Format(Display.WIN_J030_010_2, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    break;
            }
            // 物件コードのラベル
            bukenCdTxt.Content = string.Format(Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            bukenNm1Txt.Content = Display.TXT_KOJI1;
            bukenNm2Txt.Content = Display.TXT_KOJI2;
            // コピーモード
            all.Content = Display.TXT_COPY_MODE_ALL;
            uchiwake.Content = Display.TXT_COPY_MODE_UCHIWAKE;
            buken.Content = string.Format(Display.TXT_COPY_MODE_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// OKボタンを押すと実行する処理
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // WEB版の場合工事件名1をチェック
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.WEB)
            {
                // In the WEB edition the first name is rejected if it contains a comma; this runs
                // before any mode check, so it also applies to folder and project copies.
                if (bukenNm1.Text.Contains(","))
                {// [,]が含まれる
                    MessageBox.Show("工事件名1に「,」が存在します。", Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // ﾊﾞｲﾄを取得(SHIFT-JIS)
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                if (enc.GetByteCount(bukenNm1.Text) > Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI)
                {// 出力可能なバイト数より大きい
                    MessageBox.Show("工事件名1が出力可能な文字byte数(" + Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI.ToString() + ")を超過しています。", Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }

            //サービス受け口の初期化
            var svcFileName = string.Empty;
            // Folder and project copies share the CopyProject service; only buken copies run the
            // extra checks below.
            switch (mode)
            {
                // フォルダ、プロジェクトならプロジェクトコピー
                case PJ_BK_MODE.FOLDER:
                case PJ_BK_MODE.PROJECT:
                    svcFileName = "J030_PjBkCopy.svc/CopyProject";
                    break;
                case PJ_BK_MODE.BUKEN:
                    svcFileName = "J030_PjBkCopy.svc/CopyBuken";
                    //WEB版の場合工事件名重複チェックを行う
                    if (((App)Application.Current).SystemType == 1) // 1:Web
                    {
                        // Returns without closing when the user cancels the duplicate-name
                        // warning.
                        if(!await this.checkBukenNm())
                        {
                            return;
                        }
                    }
                    
                    //工房版の場合物件コードのチェックを行う
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOBO)
                    {
                        // checkBukenCd shows its own messages, except for a DUPLICATE server
                        // answer, so here the handler only returns.
                        if (!await checkBukenCd())
                        {
                            return;
                        }
                    }
                    break;
            }

            //サービス呼び出し
            var client = EsHttpClient.Instance;
            // paraPjBkCopy refers to the same object as prm, so the next line replaces
            // prm.SelectInf itself with copies made by GetCopy before the request is sent.
            var paraPjBkCopy = this.prm;
            paraPjBkCopy.SelectInf = this.prm.SelectInf.Select(item => item.GetCopy()).ToList();
            var res = await client.SendRequestAsync(this, svcFileName, this.prm);

            //通信結果を取得
            var commResult = ServiceUtility.GetStatus(res);
            if (((ServiceStatusConstant.J030_PJBK_COPY)Enum.Parse(typeof(ServiceStatusConstant.J030_PJBK_COPY), commResult))
                == ServiceStatusConstant.J030_PJBK_COPY.DUPLICATE_UCHIWAKE)
            {// 他のユーザが配置中の工種内訳がある

                //重複した工種内訳情報の取得
                var dupliUchiwake = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(res);
                // The list may hold several rows for one user, so rows are grouped by login ID and
                // user name.
                if (dupliUchiwake.Count() > 0)
                {// 重複工種内訳情報あり
                    // For example, three rows for the same LOGIN_ID and USER_NM become one row in
                    // the list shown to the user.
                    dupliUchiwake = dupliUchiwake
                        //排他工種情報の重複を配置者IDと配置者名のグルーピングで除外
                        .GroupBy(item => new { item.LOGIN_ID, item.USER_NM })
                        .Select(itemGroup => new UdtUchiwakeHaitaRet
                        {
                            LOGIN_ID = itemGroup.Key.LOGIN_ID,
                            USER_NM = itemGroup.Key.USER_NM
                        });
                    var win = new Z010_010_HaitaInfo(dupliUchiwake);
                    // Shown modally, so the copy window stays open and waits until it is closed.
                    win.ShowDialog();
                }
                else
                {// 取得失敗
                    // A DUPLICATE_UCHIWAKE status with an empty list gives a general error instead
                    // of the user list.
                    MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // Windowを閉じない
                return;
            }

            // Any status other than DUPLICATE_UCHIWAKE reaches this line, and setting DialogResult
            // closes the modal window with true.
            this.DialogResult = true;
        }

        /// <summary>
        /// 工事件名1、工事件名2の重複があるか、物件画面表示対象物件一覧から探す
        /// </summary>
        /// <returns>処理を続行するかどうか</returns>
        private async Task<bool> checkBukenNm()
        {
            // Returns true when the server finds no duplicates, when none of them are visible at
            // this login's branch, or when the user confirms the warning with OK.
            var duplicateBukenList = await this.checkDuplicateBukenNm();

            if (duplicateBukenList != null && duplicateBukenList.Any())
            {
                // Two line breaks separate the message text from the list of duplicate names added
                // after it.
                var duplicateNameString = Environment.NewLine + Environment.NewLine;

                // Duplicates are first filtered by getVisibleBukenList, so entries under another
                // branch's projects are not shown to a branch user.
                var visibleList = await this.getVisibleBukenList(duplicateBukenList);
                var hasVisibleBuken = false; // 画面表示対象となる重複物件リストがあるか
                
                // Grouping by the joined first and second names lists each name once, even when
                // several records share it.
                foreach (var duplicateBuken in visibleList.GroupBy(x => new { Name = x.BUKEN_NM_1 + x.BUKEN_NM_2 }))
                {
                    duplicateNameString += (duplicateBuken.Key.Name + Environment.NewLine);
                    hasVisibleBuken = true;
                }

                // No prompt is shown when filtering leaves nothing, and the copy goes ahead.
                if (hasVisibleBuken)
                {
                    var result = MessageBox.Show(string.Format(Message.IC030_009, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + duplicateNameString
                        , Display.DLG_QUESTION
                        , MessageBoxButton.OKCancel
                        , MessageBoxImage.Warning);
                    if (result != MessageBoxResult.OK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 工事件名1、工事件名2の重複がある案件情報リスト
        /// </summary>
        /// <returns>重複している案件情報リスト</returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> checkDuplicateBukenNm()
        {
            //サービス呼び出し
            var client = EsHttpClient.Instance;
            // BUKEN_NO is null because the copy is new, so the server compares the names against
            // all existing records.
            var res = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/CheckDuplicateBukenNm", new UdtBukenInf[]
            {
                new UdtBukenInf
                {
                    BUKEN_NO = null,
                    BUKEN_NM_1 = this.prm.BukenName1,
                    BUKEN_NM_2 = this.prm.BukenName2
                }
            });
            //通信結果を取得
            var commResult = ServiceUtility.GetStatus(res);
            //案件情報を取得
            var duplicateBukenList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(res);

            // The list from the response is returned whether or not the status is COMMIT.
            if (((ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), commResult))
                == ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.COMMIT)
            {
                return duplicateBukenList;
            }
            return duplicateBukenList;
        }

        /// <summary>
        /// 物件コードの重複チェック
        /// </summary>
        private async Task<bool> IsChkBukenCodeAsync_Brinetro(UdtBukenInf bukenInf)
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage res = null;

            // The whole UdtBukenInf built by checkBukenCd is sent, including the destination
            // PROJECT_NO and SHITEN_CD.
            res = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode_Brinetro", bukenInf);

            var commResult = ServiceUtility.GetStatus(res);
            if (((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), commResult))
                == ServiceStatusConstant.C030_CHK_BUKEN_CODE.DUPLICATE)
            {
                // Returns false with no message, and checkResult keeps its previous value.
                return false;
            }

            // Stored in the field so checkBukenCd can read DATACHECK_KBN after a true result.
            checkResult = ServiceUtility.GetResponseObject<UdtUchiwakeMeisaiDataCheck>(res);
            return true;
        }

        /// <summary>
        /// キャンセルボタンを押すと実行する処理
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes the window without a copy request.
            this.DialogResult = false;
        }

        /// <summary>
        /// 物件コードの重複チェック
        /// </summary>
        /// <returns>重複がない場合true</returns>
        private async Task<bool> chkBukenCode()
        {
            // Despite its name, isDup is true when no duplicate was found; it becomes false only
            // after the DUPLICATE warning is shown.
            var isDup = true;
            // BUKEN_NO is null so the code is compared against all records under the destination
            // project.
            var updBK = new UdtBukenInf()
            {
                PROJECT_NO = this.prm.ToProjectNo,
                MITSUMORICODE_TXT = this.prm.BukenCode,
                BUKEN_NO = null
            };

            var client = EsHttpClient.Instance;
            var res = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode", updBK);

            //通信結果を取得
            var commResult = ServiceUtility.GetStatus(res);
            if (((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), commResult))
                == ServiceStatusConstant.C030_CHK_BUKEN_CODE.DUPLICATE)
            {
                MessageBox.Show(string.Format(Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_DUPLICATE_CHECK
                    , MessageBoxButton.OK, MessageBoxImage.Warning);
                isDup = false;
            }
            return isDup;
        }

        /// <summary>
        /// Filters server results for a branch login; a head-office login (empty branch code), or a
        /// failed project list fetch, returns the list unchanged.
        /// </summary>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            var projectList = await this.getProjectBukenList();
            var shitenCd = ((App)Application.Current).loginInfo.shitenCode;

            if (string.IsNullOrEmpty(shitenCd) || projectList == null)
            {// 本社の場合、フィルタしない
                return bukenList;
            }

            // 支店の場合 ▽ ▽ ▽
            var result = bukenList.ToList();

            foreach (var item in bukenList)
            {
                //ツリーを見るためのプロジェクト
                UdtIOProjectBukenInf treeProject = null;
                var removeList = new List<UdtIOProjectBukenInf>();
                bool isDelete = false;

                // A row with a buken number starts its walk at the parent of its project, and the
                // project's own row is queued for removal with it.
                if (item.BUKEN_NO != null)
                {// 子物件である
                    var parentPj = projectList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);

                    removeList.Add(item);
                    removeList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO));
                }

                // When OYA_BUKEN_FLG is true or null, the block after this one runs last, so the
                // walk starts at the row's own project.
                if (item.OYA_BUKEN_FLG == true)
                {// 親物件の場合
                    removeList.Add(item);
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == item.OYA_PROJECT_NO);
                }

                if (item.OYA_BUKEN_FLG == true || item.OYA_BUKEN_FLG == null)
                {
                    removeList.Add(item);
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                }

                // Walks up through OYA_PROJECT_NO: projects with an empty branch code are shared
                // and passed through, a project with the login's branch ends the walk and keeps
                // the row, and any other branch marks the row for removal and keeps climbing.
                while (true)
                {
                    if (treeProject == null)
                    {// 最上位まで辿った
                        break;
                    }

                    // For example, with login branch A, a row whose project has no branch code and
                    // whose parent has branch B is removed, while a parent with branch A keeps it.
                    if (string.IsNullOrEmpty(treeProject.SHITEN_CD))
                    {//本社共有
                        removeList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                        continue;
                    }

                    if (shitenCd == treeProject.SHITEN_CD)
                    {
                        break;
                    }

                    // 他支店のプロジェクト配下なので除外対象
                    isDelete = true;
                    removeList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                    treeProject = projectList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                }

                // Queued rows are removed only when the walk met another branch's project;
                // List.Remove returns false for rows already gone.
                if (isDelete)
                {
                    foreach (var buken in removeList)
                    {
                        result.Remove(buken);
                    }
                }
            }
            return result;
        }

        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList()
        {
            var client = EsHttpClient.Instance;
            var response = default(HttpResponseMessage);

            // Fetches the whole project and buken list, used only to look up OYA_PROJECT_NO and
            // SHITEN_CD while walking.
            response = await client.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList");
            // 通信結果を取得
            var resultStatus = ServiceUtility.GetStatus(response);

            if (((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST), resultStatus)) == ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.FALSE)
            {
                // 取得失敗
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
        }


        /// <summary>
        /// 物件のみコピーしたいときに使用する
        /// </summary>
        public async Task<UdtBukenInf> onlyCopyBuken()
        {
            // prm is rebuilt here because this method may run without the Loaded handler, but it
            // is not set as the DataContext.
            this.prm = new VmPjBkCopy();

            //子物件を表示しない
            child.Visibility = Visibility.Collapsed;

            // 移動元の情報をセット
            var fromInf = inputPjBkList[0].GetCopy();

            // BUKEN_NO.Value throws if the source row has no buken number.
            prm.FromPjBkNo    = fromInf.BUKEN_NO.Value;
            prm.BukenCode     = fromInf.MITSUMORICODE_TXT;
            prm.BukenName1    = fromInf.BUKEN_NM_1;
            prm.BukenName2    = fromInf.BUKEN_NM_2;

            //オプションの版ごとの見え方対応
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRINT)
            {
                //印刷工房版の場合見積書作成で入力した物件に上書きでコピーできる。(プロジェクトは新規登録する) 
                //そのためコードや項目は変更不可
                bukenCd.IsEnabled = false;
                bukenNm1.IsEnabled = false;
                bukenNm2.IsEnabled = false;
                prm.BukenCode = outputPjInf.PROJECTCODE_TXT;
                prm.BukenName1 = outputPjInf.PROJECT_NM;
                prm.BukenName2 = null;
            }
            //パラメータの設定
            prm.ToProjectNo = outputPjInf.PROJECT_NO;
            prm.ChildCopyFlg = true;
            prm.RirekiMode = rirekiMode;
            // 選択したものを設定
            prm.SelectInf = new List<UdtIOProjectBukenInf>();
            //選択したものがNULLでなければ（フォルダ・プロジェクト以下の場合はコピーなのでNULL→全件取得）
            if (selectInf != null)
            {
                prm.SelectInf.Add(selectInf);
            }
            prm.OptionCd = KengenUtility.GetOptionCode();

            //サービス受け口の初期化
            var svcFileName = string.Empty;
            switch (mode)
            {
                // フォルダ、プロジェクトならプロジェクトコピー
                case PJ_BK_MODE.FOLDER:
                case PJ_BK_MODE.PROJECT:
                    svcFileName = "J030_PjBkCopy.svc/CopyProject";
                    break;
                case PJ_BK_MODE.BUKEN:
                    // Buken copies here use CopyBukenWithDel instead of CopyBuken.
                    svcFileName = "J030_PjBkCopy.svc/CopyBukenWithDel";
                    //WEB版の場合工事件名重複チェックを行う
                    if (((App)Application.Current).SystemType == 1) // 1:Web
                    {
                        if (!await this.checkBukenNm())
                        {
                            // A cancelled duplicate-name prompt gives an empty object, which
                            // callers can tell apart from a real result only by its empty fields.
                            return new UdtBukenInf();
                        }
                    }
                    break;
            }

            //サービス呼び出し
            var client = EsHttpClient.Instance;
            var paraPjBkCopy = this.prm;
            // As in ok_Click, SelectInf is replaced on prm itself by GetCopy copies before
            // sending.
            paraPjBkCopy.SelectInf = this.prm.SelectInf.Select(item => item.GetCopy()).ToList();
            var res = await client.SendRequestAsync(this, svcFileName, this.prm);

            //通信結果を取得
            var commResult = ServiceUtility.GetStatus(res);
            if (((ServiceStatusConstant.J030_PJBK_COPY)Enum.Parse(typeof(ServiceStatusConstant.J030_PJBK_COPY), commResult))
                == ServiceStatusConstant.J030_PJBK_COPY.DUPLICATE_UCHIWAKE)
            {// コピー失敗
                MessageBox.Show(Message.EZ999_006, Display.DLG_GET_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return new UdtBukenInf();
            }

            //新規物件情報を取得
            var svcRes = await client.SendRequestAsync<int?>(null, "E010_Mitsumori.svc/readBukenInfGaibu"
                , ServiceUtility.GetResponseObject<IEnumerable<UdtProjectBukenNoPrm>>(res).First().BUKEN_NO);
            // commResult2 is parsed from the copy response res, not from svcRes.
            var commResult2 = ServiceUtility.GetStatus(res);
            if (((ServiceStatusConstant.J030_PJBK_COPY)Enum.Parse(typeof(ServiceStatusConstant.J030_PJBK_COPY), commResult2))
                == ServiceStatusConstant.J030_PJBK_COPY.DUPLICATE_UCHIWAKE)
            {// 取得失敗
                MessageBox.Show(Message.EZ999_006, Display.DLG_GET_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return new UdtBukenInf();
            }

            // 新規物件情報
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBukenInf>>(svcRes).First();
        }

        /// <summary>
        /// 物件コード、工事件名1のチェック
        /// </summary>
        /// <returns>問題がない場合true</returns>
        private async Task<bool> checkBukenCd()
        {
            // The code and first name come from prm, so they hold what the user typed or the
            // print-edition values.
            var bukenInf = new UdtBukenInf
            {
                MITSUMORICODE_TXT = this.prm.BukenCode,
                BUKEN_NM_1 = this.prm.BukenName1
            };

            // コピー先のプロジェクトと支店を設定
            if (selectInf == null)
            {
                bukenInf.PROJECT_NO = outputPjInf.PROJECT_NO;
                bukenInf.SHITEN_CD = outputPjInf.SHITEN_CD;
            }
            else
            {
                bukenInf.PROJECT_NO = selectInf.PROJECT_NO;
                bukenInf.SHITEN_CD = selectInf.SHITEN_CD;
            }

            // 入力値のチェック
            if (!DALRIVO_common.checkPjBuken(1, bukenInf.MITSUMORICODE_TXT, bukenInf.BUKEN_NM_1, ref errorCd))
            {
                MessageBox.Show(errorCd, Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // サーバでのチェック
            if (!await IsChkBukenCodeAsync_Brinetro(bukenInf))
            {
                return false;
            }

            // Kind 2 is a code with characters other than digits and letters and kind 3 is a
            // duplicate code; any other value lets the copy go ahead.
            switch (checkResult.DATACHECK_KBN)
            {
                case 2:
                    // 使用できない文字が含まれる
                    MessageBox.Show("物件コードは、数字または英字を入力してください。", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                case 3:
                    // 物件コードが重複
                    MessageBox.Show(string.Format(Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
            }
            return true;
        }
    }
}
