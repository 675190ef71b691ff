/*
 * Shows a save-as dialog for one clicked property record and, on OK, copies it on the server and
 * writes the edited code and names back. The constructor binds a VmPjBkCopy built from the record
 * as DataContext, so the XAML fields edit prm while bkInf keeps the loaded values until ok_Click
 * copies them across. ok_Click optionally warns about same-named properties the login branch can
 * see, rechecks the code for duplicates, runs the copy, refreshes the display number and writes
 * the record. Each server step goes through EsHttpClient.Instance and maps the returned status
 * text onto a ServiceStatusConstant enum with Enum.Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// J030_020_BkNmSaveAs.xaml の相互作用ロジック
    /// </summary>
    public partial class J030_020_BkNmSaveAs : KXamRibbonWindow
    {
        /* 物件情報(クリック物件) */
        private UdtBukenInf bkInf { get; set; }
        /* パラメータ情報 */
        private VmPjBkCopy prm { get; set; }
        /* 履歴モード */
        private int? rirekiMode = 2;

        /**
         * <summary>コンストラクタ</summary>
         * 
         * <param name="bkInf">物件情報</param>
         */
        public J030_020_BkNmSaveAs(UdtBukenInf bkInf)
        {
            InitializeComponent();
            // Kept for bukenCopy, which builds its copy request from these unedited fields, and
            // for ok_Click, which overwrites the code and names here before writing the record.
            this.bkInf = bkInf;
            /* パラメータクラス生成 */
            prm = new VmPjBkCopy()
            {
                //コピー元
                FromPjBkNo = this.bkInf.BUKEN_NO.Value,
                BukenCode = this.bkInf.MITSUMORICODE_TXT,
                BukenName1 = this.bkInf.BUKEN_NM_1,
                BukenName2 = this.bkInf.BUKEN_NM_2,

                //コピー先
                ToProjectNo = this.bkInf.PROJECT_NO
            };
            // Bindings write the user's edits into prm, so chkBukenCode and checkDuplicateBukenNm
            // see the typed values while bkInf is untouched.
            DataContext = prm;
        }

        /// <summary>
        /// ウィンドウの名称を設定します
        /// </summary>
        public override void setWindowText()
        {
            //----------ウィンドウ名称----------
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_J030_020;
            //----------ラベル名称----------
            bukenCdTxt.Content = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken); ;
            bukenNm1Txt.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOJI1;
            bukenNm2Txt.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOJI2;
            //----------ボタン名称----------
            ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
            // With the ExCompass option the code and first name fields are locked, so their prm
            // values stay as read from the record.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ExCompass)
            {
                bukenCd.IsEnabled = false;
                bukenNm1.IsEnabled = false;
            }
        }

        /// <summary>
        /// 物件コードの存在チェック処理
        /// </summary>
        private async Task<bool> chkBukenCode()
        {
            /* 物件一件分 */
            UdtBukenInf bi = new UdtBukenInf();
            /* 物件NO */
            bi.PROJECT_NO = prm.ToProjectNo;
            /* 物件コード */
            bi.MITSUMORICODE_TXT = prm.BukenCode;
            // The request combines the edited code from prm with the target project and the source
            // record number.
            bi.BUKEN_NO = prm.FromPjBkNo;

            /* HTTP通信クラスのインスタンス取得 */
            EsHttpClient ehc = EsHttpClient.Instance;

            HttpResponseMessage response = await ehc.SendRequestAsync<UdtBukenInf>(this, "C030_BukenUpdate.svc/ChkBukenCode", bi);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws ArgumentException when the status text is not a member name; only
            // DUPPULICATE_ERR fails the check, every other status passes.
            switch ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), status))
            {
                case ServiceStatusConstant.C030_CHK_BUKEN_CODE.DUPPULICATE_ERR:
                    MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                         K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_DUPLICATE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 物件コピー処理
        /// </summary>
        private async System.Threading.Tasks.Task<bool> bukenCopy()
        {
            /* 取得物件コードの物件存在チェック処理 */
            bool chkResult = await chkBukenCode();
            // ok_Click runs chkBukenCode before calling this, so a save sends the code check to
            // the server twice.
            if (!chkResult)
            {
                return false;
            }

            /* コピー用パラメータ生成 */
            VmPjBkCopy copyPrm = new VmPjBkCopy()
            {
                FromPjBkNo = bkInf.BUKEN_NO.Value,
                BukenCode = bkInf.MITSUMORICODE_TXT,
                BukenName1 = bkInf.BUKEN_NM_1,
                BukenName2 = bkInf.BUKEN_NM_2,
                ToProjectNo = bkInf.PROJECT_NO,
                RirekiMode = rirekiMode,
                SelectInf = new List<UdtIOProjectBukenInf>() { new UdtIOProjectBukenInf(bkInf) },
                BkNmSaveAsFlg = true
            };

            /* HTTP通信クラスのインスタンス取得 */
            EsHttpClient ehc = EsHttpClient.Instance;

            // copyPrm takes code and names from bkInf rather than prm, passes rirekiMode (2), a
            // one-entry SelectInf wrapping bkInf and BkNmSaveAsFlg set to true.
            HttpResponseMessage response = await ehc.SendRequestAsync<VmPjBkCopy>(this, "J030_PjBkCopy.svc/CopyBuken", copyPrm);
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.J030_PJBK_COPY)Enum.Parse(typeof(ServiceStatusConstant.J030_PJBK_COPY), status))
            {
                /* 排他エラー */
                case ServiceStatusConstant.J030_PJBK_COPY.UPDATE_WITH_WORKSHEET:
                    // This status carries the list of users holding the record in a worksheet.
                    IEnumerable<UdtUchiwakeHaitaRet> haitaList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                    if (haitaList.Count() > 0)
                    {
                        // Grouping on LOGIN_ID and USER_NM removes repeats: three rows from two
                        // users become two entries.
                        haitaList = haitaList.GroupBy(item => new { item.LOGIN_ID, item.USER_NM })
                            .Select(itemGroup => new UdtUchiwakeHaitaRet { LOGIN_ID = itemGroup.Key.LOGIN_ID, USER_NM = itemGroup.Key.USER_NM });
                        Z010_010_HaitaInfo dialog = new Z010_010_HaitaInfo(haitaList);
                        // Show is non-modal, so the method returns false right away without
                        // waiting for the dialog to close.
                        dialog.Show();
                    }
                    else
                    {
                        // An empty holder list still fails, with the generic update error message.
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 物件情報を取得します。
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            /* HTTP通信クラスのインスタンス取得 */
            EsHttpClient ehc = EsHttpClient.Instance;

            // ok_Click uses this only for DISP_NO; NOT_FOUND gives null, any other status
            // deserializes the body.
            HttpResponseMessage response = await ehc.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenInf", bukenNo);
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status))
            {
                /* エラー */
                case ServiceStatusConstant.C030_GET_BUKEN_INF.NOT_FOUND:
                    return null;

                /* 正常 */
                default:
                    return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
            }
        }

        /// <summary>
        /// Async void handler; each await returns to the UI thread, and the window closes only
        /// where DialogResult is set, which in WPF closes a window shown with ShowDialog.
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            /* 端末のシステムタイプ取得 */
            int systemType = ((App)Application.Current).SystemType;

            /* システムタイプが1の時だけ集計項目で重複物件をチェックする */
            if (systemType == 1)
            {
                /* --- 集計項目の重複チェック --- */
                /* 重複した物件があれば、続行するか確認する */
                IEnumerable<UdtIOProjectBukenInf> bukenList = await checkDuplicateBukenNm();
                // A null or empty result skips the prompt entirely.
                if (bukenList != null && bukenList.Any())
                {
                    bool existSameBuken = false;
                    string displayList = Environment.NewLine + Environment.NewLine;

                    /* 可視な重複物件の名称を一覧にする */
                    var visiblePjList = await getVisibleBukenList(bukenList);
                    // Names are joined before grouping, so "A"+"B" and "AB"+"" form one line "AB";
                    // any group at all triggers the prompt.
                    foreach (var itemGroup in visiblePjList.GroupBy(x => new { Name = x.BUKEN_NM_1 + x.BUKEN_NM_2 }))
                    {
                        displayList += itemGroup.Key.Name + Environment.NewLine;
                        existSameBuken = true;
                    }

                    if (existSameBuken)
                    {
                        var result = MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.Message.IC030_009, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + displayList,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        // Anything but OK returns with the window still open and the input kept.
                        if (result != MessageBoxResult.OK)
                        {
                            return;
                        }
                    }
                }
            }

            // 物件コピー処理
            if (!await chkBukenCode())
            {
                // A duplicate code has already shown its warning; returning here leaves the dialog
                // open for a new code.
                return;
            }
            bool copyResult = await bukenCopy();

            if (!copyResult)
            {
                // A failed copy closes the dialog with false, after any conflict dialog or error
                // message has been shown.
                this.DialogResult = false;
                return;
            }
            /* ダイアログ表示用の物件情報を取得し、更新する */
            bkInf.MITSUMORICODE_TXT = prm.BukenCode;
            bkInf.BUKEN_NM_1 = prm.BukenName1;
            bkInf.BUKEN_NM_2 = prm.BukenName2;
            // The timestamp is the client's local clock.
            bkInf.UPDATE_DT = DateTime.Now;

            /* 取得物件情報より表示NOを取得、更新する */
            UdtBukenInf openOrderBkInf = await getBukenInfAsync(bkInf.BUKEN_NO);
            // DISP_NO is replaced only when the server still finds the record; otherwise the old
            // value is written.
            if (openOrderBkInf != null)
            {
                bkInf.DISP_NO = openOrderBkInf.DISP_NO;
            }

            /* 物件情報の更新 */
            EsHttpClient ehc = EsHttpClient.Instance;
            // The using block disposes the response once the status has been read.
            using (HttpResponseMessage response = await ehc.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenInf", bkInf))
            {
                string status = ServiceUtility.GetStatus(response);
                switch ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), status))
                {
                    /* エラー */
                    case ServiceStatusConstant.C030_UPDATE_BUKEN_INF.UPDATE_ERR:
                        // On UPDATE_ERR the copy already exists but App.bukenInfo is left
                        // unchanged.
                        this.DialogResult = false;
                        break;

                    /* 正常 */
                    default:
                        ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = bkInf.MITSUMORICODE_TXT;
                        ((App)Application.Current).bukenInfo.BUKEN_NM_1 = bkInf.BUKEN_NM_1;
                        ((App)Application.Current).bukenInfo.BUKEN_NM_2 = bkInf.BUKEN_NM_2;
                        // The application-wide record is updated first, so callers read the new
                        // code and names after the dialog returns true.
                        this.DialogResult = true;
                        break;
                }
            }
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes with false without any server call.
            DialogResult = false;
        }

        /* 入力された物件名称で同じ物件名称をサーバーで検索する */
        private async Task<IEnumerable<UdtIOProjectBukenInf>> checkDuplicateBukenNm()
        {
            /* HTTP通信クラスのインスタンス取得 */
            EsHttpClient ehc = EsHttpClient.Instance;

            // A one-element array with BUKEN_NO null asks the server for every property with the
            // same two names.
            var response = await ehc.SendRequestAsync(this, "C030_BukenUpdate.svc/CheckDuplicateBukenNm",
                        new UdtBukenInf[]{new UdtBukenInf {
                            BUKEN_NM_1 = prm.BukenName1,
                            BUKEN_NM_2 = prm.BukenName2,
                            BUKEN_NO = null
                        }});
            string status = ServiceUtility.GetStatus(response);
            /* データ取得 */
            IEnumerable<UdtIOProjectBukenInf> duplicateList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
            // ALERT and every other status return the same deserialized list, so only the body
            // decides whether ok_Click prompts.
            switch ((ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), status))
            {
                case ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.ALERT:
                    return duplicateList;
                default:
                    return duplicateList;
            }
        }

        /* 重複した物件リストを可視な状態だけに絞り込んで返却する */
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            /* 物件リストを取得 */
            IEnumerable<UdtIOProjectBukenInf> pjList = await getProjectBukenList();

            /* ログイン支店 */
            string loginShiten = ((App)Application.Current).loginInfo.shitenCode;
            // With no login branch there is nothing to compare, so every duplicate stays visible.
            if (string.IsNullOrEmpty(loginShiten))
            {
                /* ログイン支店が未設定の場合は絞り込まず、重複しているリストを返す */
                return bukenList;
            }
            else
            {
                /* 重複した物件リストを取り出す */
                List<UdtIOProjectBukenInf> visiblePjList = bukenList.ToList();

                // Each duplicate is traced up the project tree; if the path crosses a branch
                // folder other than the login branch, the duplicate and the entries collected on
                // its path are removed.
                foreach (UdtIOProjectBukenInf item in bukenList)
                {
                    /* 可視リストから除くかどうかのフラグ */
                    bool delFlg = false;

                    /* パスリスト */
                    List<UdtIOProjectBukenInf> pjpathList = new List<UdtIOProjectBukenInf>();

                    UdtIOProjectBukenInf parentPj = null;
                    UdtIOProjectBukenInf treeProject = null;

                    /* 物件番号がある場合 */
                    if (item.BUKEN_NO != null)
                    {
                        // For a record inside a project the climb starts at that project's parent
                        // folder.
                        parentPj = pjList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                        treeProject = pjList.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);

                        /* 物件自身をリストに追加 */
                        pjpathList.Add(item);

                        /* 同じプロジェクトの物件もリストに追加 */
                        pjpathList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO));
                    }

                    // When OYA_BUKEN_FLG is true both this block and the next run, and the next
                    // one decides the starting project.
                    if (item.OYA_BUKEN_FLG == true)
                    {
                        pjpathList.Add(item);
                        treeProject = pjList.FirstOrDefault(x => x.PROJECT_NO == item.OYA_PROJECT_NO);
                    }

                    // Runs for true and for null, starting the climb at the item's own project.
                    if (item.OYA_BUKEN_FLG != false)
                    {
                        pjpathList.Add(item);
                        treeProject = pjList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                    }

                    /* ルートフォルダまでのフォルダをたどる */
                    while (treeProject != null)
                    {
                        /* 支店コードがないフォルダの場合 */
                        if (string.IsNullOrEmpty(treeProject.SHITEN_CD))
                        {
                            /* フォルダの情報をリストに追加 */
                            pjpathList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                            // Folders without a branch code are passed through; the bukenList
                            // lookup adds null when no duplicate belongs to that folder.
                            treeProject = pjList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                        }
                        else
                        {
                            /* 支店フォルダのプロジェクトパス */
                            if (loginShiten == treeProject.SHITEN_CD)
                            {
                                /* ログイン支店フォルダに到達したらループ終了 */
                                break;
                            }
                            else
                            {
                                /* 削除フラグを立てる */
                                delFlg = true;

                                /* 支店フォルダの情報をリストに追加 */
                                pjpathList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                                // Once set, delFlg stays true even if the login branch is reached
                                // higher up, and the loop continues until a parent is missing.
                                treeProject = pjList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                            }
                        }
                    }

                    /* 指定のパスに存在しない物件配下は可視リストから除く */
                    if (delFlg)
                    {
                        // Every collected entry is removed, so another duplicate in the same
                        // project goes with this item; null entries remove nothing.
                        foreach (UdtIOProjectBukenInf bkNmItem in pjpathList)
                        {
                            visiblePjList.Remove(bkNmItem);
                        }
                    }
                }
                // The result is a new list; bukenList itself is not changed.
                return visiblePjList;
            }
        }

        /* プロジェクト一覧を取得する。 */
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList()
        {
            /* HTTP通信クラスのインスタンス取得 */
            EsHttpClient ehc = EsHttpClient.Instance;

            /* プロジェクト要素を取得する。 */
            HttpResponseMessage response = await ehc.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList");
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST), status))
            {
                case ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.NOT_FOUND:
                    // NOT_FOUND yields null, which getVisibleBukenList then searches with
                    // FirstOrDefault.
                    return null;
                default:
                    return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
            }
        }
    }
}
