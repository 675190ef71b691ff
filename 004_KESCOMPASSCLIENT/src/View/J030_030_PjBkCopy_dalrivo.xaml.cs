/*
 * A dialog that copies the buken given as the first input item into a target project under a new
 * buken code. The Loaded handler fills the VmPjBkCopy view model from that item, the target
 * project and the optional selection. It then splits the item's code and prefills only the upper
 * part, so the user types the remainder. OK first runs a local format check and a server code
 * check. It then posts the view model to the CopyBuken service, shows who holds conflicting data
 * when the service reports a duplicate, and otherwise closes with DialogResult true. Helpers for a
 * buken-name duplicate check filter results down to those whose project tree belongs to the login
 * branch.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// J030_030_PjBkCopy_dalrivo.xaml の相互作用ロジック
    /// </summary>
    public partial class J030_030_PjBkCopy_dalrivo : KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>
        /// コピーと移動ウィンドウの表示モード
        /// </summary>
        private enum PJ_BK_MODE
        {
            /// <summary>
            /// フォルダ
            /// </summary>
            FOLDER = 0,
            /// <summary>
            /// プロジェクト
            /// </summary>
            PROJECT,
            /// <summary>
            /// 物件
            /// </summary>
            BUKEN
        };

        /// <summary>
        /// コピーと移動情報格納リストデータ
        /// </summary>
        private IList<UdtIOProjectBukenInf_List> inputPjBkList { get; set; }
        /// <summary>
        /// コピーと移動対象のプロジェクト情報
        /// </summary>
        private UdtProjectInf outputPjInf { get; set; }
        /// <summary>
        /// 選択情報
        /// </summary>
        private UdtIOProjectBukenInf selectInf { get; set; }
        /// <summary>
        /// モード判別
        /// </summary>
        private PJ_BK_MODE mode { get; set; }

        /// <summary>
        /// ViewModel
        /// </summary>
        public VmPjBkCopy prm { get; set; }
        /// <summary>
        /// T017内訳明細チェックKBN取得
        /// </summary>
        private UdtUchiwakeMeisaiDataCheck checkResult { get; set; }

        /// <summary>
        /// 履歴への反映モード
        /// </summary>
        private int? rirekiMode = 0;

        /// <summary>
        /// Both values are passed by ref to DALRIVO_common.BukenCodeSplit in the Loaded handler,
        /// which may replace them with the split parts of the estimate code.
        /// </summary>
        string buken_Cd6 = "6";
        string buken_Cd2 = "2";

        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pjBkList"></param>
        /// <param name="pjInf"></param>
        /// <param name="selInf"></param>
        public J030_030_PjBkCopy_dalrivo(IList<UdtIOProjectBukenInf_List> pjBkList, UdtProjectInf pjInf, UdtIOProjectBukenInf_List selInf)
        {
            InitializeComponent();
            // The list must hold at least one item, because both the mode choice below and the
            // Loaded handler read index 0.
            inputPjBkList = pjBkList;
            outputPjInf = pjInf;
            selectInf = selInf;
            //親物件フラグが0の場合、フォルダフラグ Folder_flg を 1 （＝申請するフォルダの配下）と
            //親物件フラグが1の場合、フォルダフラグ Folder_flg を 0 （＝親プロジェクトまたは、親物件の配下と判別）
            if (inputPjBkList[0].OYA_BUKEN_FLG == false)
            {
                // A false flag gives FOLDER, a true flag gives PROJECT, and any value matching
                // neither comparison gives BUKEN.
                mode = PJ_BK_MODE.FOLDER;
            }
            else if (inputPjBkList[0].OYA_BUKEN_FLG == true)
            {
                mode = PJ_BK_MODE.PROJECT;
            }
            else
            {
                mode = PJ_BK_MODE.BUKEN;
            }
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model is built here rather than in the constructor, and DataContext is
            // assigned only at the end, after every property has been filled.
            this.prm = new VmPjBkCopy();

            UdtIOProjectBukenInf wBukenInf = inputPjBkList[0].GetCopy();

            // The first input item's BUKEN_NO is sent to CopyBuken as the source number of the
            // copy.
            this.prm.FromPjBkNo = (int)wBukenInf.BUKEN_NO;

            //顧客管理番号を見積コードに合わせて分割
            DALRIVO_common.BukenCodeSplit(
                wBukenInf.MITSUMORICODE_TXT
                , ref buken_Cd6
                , ref buken_Cd2);
            //見積コード上6桁
            this.bukenCd1.Text = buken_Cd6;

            // Only the upper part of the split code is prefilled into bukenCd1. Focus goes to
            // bukenCd2, where the user types the rest, and checkBukenCd and ok_Click join the two
            // boxes in that order.
            this.bukenCd2.Focus();

            this.prm.BukenName1 = wBukenInf.BUKEN_NM_1;

            this.prm.ToProjectNo = outputPjInf.PROJECT_NO;

            // ChildCopyFlg is always sent as true from this dialog.
            this.prm.ChildCopyFlg = true;

            // rirekiMode starts at 0 and is not changed in this class, so the service receives 0.
            this.prm.RirekiMode = this.rirekiMode;

            // SelectInf is always a non-null list; it stays empty when no selection was passed in,
            // and ok_Click relies on it being enumerable.
            this.prm.SelectInf = new List<UdtIOProjectBukenInf>();
            if (selectInf != null)
            {
                this.prm.SelectInf.Add(selectInf);
            }

            this.prm.OptionCd = KengenUtility.GetOptionCode();

            this.DataContext = prm;
        }

        /// <summary>
        /// 文字列設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_J030_010_4;
            // The code label takes the display text for buken from CaptionChangeUtility, the same
            // caption used in the warning messages below.
            this.bukenCdTxt.Content = string.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenNm1Txt.Content = Resource.Display.TXT_MITSUMORI_NM;

            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;

        }

        /// <summary>
        /// 確定ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            //表示条件項目のチェックを行う
            var checkOk = await checkBukenCd();

            // When any check fails, a message has already been shown, and the dialog stays open
            // without calling the service.
            if (!checkOk)
            {
                return;
            }

            string apiStr = "J030_PjBkCopy.svc/CopyBuken";
            var httpCli = EsHttpClient.Instance;

            // Each selected item is replaced by the result of its GetCopy before the request, so
            // the list sent belongs to this call.
            prm.SelectInf = new List<UdtIOProjectBukenInf>(this.prm.SelectInf.Select(item => item.GetCopy()).ToList());
            // DataCopyMode 3 is the mode this dialog always sends to CopyBuken.
            this.prm.DataCopyMode = 3;

            // The new code is the prefilled upper part followed by what the user typed, the same
            // string that checkBukenCd validated.
            prm.BukenCode = this.bukenCd1.Text + this.bukenCd2.Text;

            var res = await httpCli.SendRequestAsync(this, apiStr, this.prm);
            var status = ServiceUtility.GetStatus(res);
            // Enum.Parse throws when the status string is not a member name of J030_PJBK_COPY.
            // Only the duplicate status is handled here; any other status falls through and closes
            // the dialog with DialogResult true.
            if ((ServiceStatusConstant.J030_PJBK_COPY)Enum.Parse(typeof(ServiceStatusConstant.J030_PJBK_COPY), status) == ServiceStatusConstant.J030_PJBK_COPY.J030_PJBK_COPY_REPLCATE)
            {
                //登録処理時に重複が発見された場合、重複内容を表示する
                IEnumerable<UdtUchiwakeHaitaRet> retList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(res);
                // With rows returned, the conflicts are shown per user; with none, a generic
                // update error is shown instead.
                if (retList.Count() > 0)
                {
                    // Grouping by LOGIN_ID and USER_NM lists each user once, even when that user
                    // holds several conflicting rows.
                    retList = retList.GroupBy(item => new { item.LOGIN_ID, item.USER_NM })
                        .Select(itemGroup => new UdtUchiwakeHaitaRet { LOGIN_ID = itemGroup.Key.LOGIN_ID, USER_NM = itemGroup.Key.USER_NM });

                    Z010_010_HaitaInfo hai = new Z010_010_HaitaInfo(retList);
                    hai.ShowDialog();
                }
                else
                {
                    MessageBox.Show(Resource.Message.EZ999_006
                        , Resource.Display.DLG_UPDATE_ERROR
                        , MessageBoxButton.OK
                        , MessageBoxImage.Error);
                }
                // Returning without setting DialogResult keeps the dialog open, so the user can
                // change the code and press OK again.
                return;
            }

            //完了処理
            this.DialogResult = true;
        }

        /// <summary>
        /// 物件コードチェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> checkBukenCd()
        {
            //3.主キー物件コードのチェックを行う。
            UdtBukenInf bukenInf = new UdtBukenInf()
            {
                MITSUMORICODE_TXT = this.bukenCd1.Text + this.bukenCd2.Text,
                SHITEN_CD = selectInf != null ? selectInf.SHITEN_CD : outputPjInf.SHITEN_CD,
                BUKEN_NO = selectInf?.BUKEN_NO
            };

            DALRIVO_common dalrivo_common = new DALRIVO_common();
            // The local format check runs first, so a code it rejects never reaches the server.
            if (!dalrivo_common.IsTeiBuken_DALRIVO((bukenInf).MITSUMORICODE_TXT))
            {
                MessageBox.Show(
                    "提出物件コードを入力してください。",
                    Resource.Display.DLG_SAVE_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                return false;
            }

            // On success, this call stores the server's verdict in checkResult, which the switch
            // below reads. Reordering these steps would read a missing or earlier result.
            var boolResult = await IsChkBukenCodeAsync_Brinetro(bukenInf);
            if (!boolResult)
            {
                return false;
            }

            // DATACHECK_KBN 1 means the code is not eight characters, and 2 means it holds
            // characters other than digits or letters. Any value not listed in the switch counts
            // as a pass.
            var check = this.checkResult.DATACHECK_KBN;
            switch (check)
            {
                //物件コードが8桁ではない場合
                case 1:
                    MessageBox.Show(
                        "物件コードは、8桁で入力してください。",
                        Resource.Display.DLG_SAVE_CHECK,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning
                    );
                    return false;
                //物件コードが数字かアルファベットでない場合
                case 2:
                    MessageBox.Show(
                        "物件コードは、数字または英字を入力してください。",
                        Resource.Display.DLG_SAVE_CHECK,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning
                    );
                    return false;
                // Value 3 shows the WC030_002 message, formatted with the buken caption.
                case 3:
                    MessageBox.Show(
                        string.Format(Resource.Message.WC030_002, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                        Resource.Display.DLG_SAVE_CHECK,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning
                    );
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 物件名称の重複チェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> checkBukenNm()
        {
            //同一物件名重複登録チェックを行う
            IEnumerable<UdtIOProjectBukenInf> duplicateList = await checkDuplicateBukenNm();
            // A null or empty result means no duplicates, and the check passes without asking the
            // user.
            if (duplicateList != null && duplicateList.Any())
            {
                //確認メッセージで表示するための処理
                //物件名表示用の文字列とフラグで表示判断する
                bool flg = false;
                // The message starts with two line breaks so the list of names sits below the
                // resource text.
                string displayName = System.Environment.NewLine + System.Environment.NewLine;

                //物件リスト（表示可否判定用）
                IEnumerable<UdtIOProjectBukenInf> visibleBkList = await getVisibleBukenList(duplicateList);
                // Grouping on the joined names lists each name once. For example, names "AB"+"C"
                // and "A"+"BC" both join to "ABC" and share one line.
                foreach (var itemGroup in visibleBkList.GroupBy(x => new { Name = x.BUKEN_NM_1 + x.BUKEN_NM_2 }))
                {
                    displayName += itemGroup.Key.Name + System.Environment.NewLine;
                    flg = true;
                }
                // flg stays false when filtering left nothing visible; then no prompt appears and
                // the check passes.
                if (flg)
                {
                    MessageBoxResult messageBoxResult = MessageBox.Show(
                        string.Format(Resource.Message.IC030_009, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + displayName,
                        Resource.Display.DLG_QUESTION,
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Warning);

                    // Any answer other than OK, including closing the box, cancels the operation.
                    if (messageBoxResult != MessageBoxResult.OK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// 物件コードチェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> chkBukenCode()
        {
            //チェックする物件情報
            var tgtBukenInf = new UdtBukenInf()
            {
                PROJECT_NO = this.prm.ToProjectNo,
                MITSUMORICODE_TXT = this.prm.BukenCode,
                BUKEN_NO = null,
            };

            //物件情報チェック
            var httpCli = EsHttpClient.Instance;
            // BUKEN_NO is sent as null, and the code comes from prm.BukenCode, which ok_Click sets
            // only after its checks pass.
            var res = await httpCli.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode", tgtBukenInf);

            var status = ServiceUtility.GetStatus(res);
            // Only BUKENCODE_CHECK_ERROR fails this check; every other status returns true.
            if ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), status) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.BUKENCODE_CHECK_ERROR)
            {
                MessageBox.Show(string.Format(Resource.Message.WC030_002, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Resource.Display.DLG_SAVE_DUPLICATE_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                return false;
            }
            return true;
        }

        /// <summary>
        /// 重複した物件名を見つける
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> checkDuplicateBukenNm()
        {
            //チェックする物件情報
            var tgtBukenInf = new UdtBukenInf()
            {
                BUKEN_NO = null,
                BUKEN_NM_1 = prm.BukenName1,
                BUKEN_NM_2 = prm.BukenName2,
            };

            var httpCli = EsHttpClient.Instance;

            // The service takes an array, and here it always holds a single buken built from the
            // two name fields in the view model.
            var res = await httpCli.SendRequestAsync(this, "C030_BukenUpdate.svc/CheckDuplicateBukenNm", new UdtBukenInf[] { tgtBukenInf });

            var status = ServiceUtility.GetStatus(res);
            IEnumerable<UdtIOProjectBukenInf> duplicateList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(res);
            // Both branches return the deserialized body, so callers decide on duplicates only by
            // whether the list has items.
            if ((ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), status) == ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.BUKEN_DUPLICATE)
            {
                return duplicateList;
            }
            return duplicateList;
        }

        /// <summary>
        /// プロジェクト物件を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList()
        {
            var httpCli = EsHttpClient.Instance;

            // The request carries no body, and the service decides which project rows to return.
            var res = await httpCli.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList");

            var apiAtatus = ServiceUtility.GetStatus(res);
            if ((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)
                , apiAtatus) == ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.GET_PROJECT_BUKEN_LIST_ERROR)
            {
                // null signals an error status, and getVisibleBukenList then returns its input
                // unfiltered.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(res);
        }

        /// <summary>
        /// プロジェクト物件のリストから
        /// 自分の支店の物件を表示されるフォルダの配下にある物件のみ取得
        /// </summary>
        /// <param name="bukenList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getVisibleBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            // The full project list is needed to climb from each buken to its ancestors through
            // OYA_PROJECT_NO.
            IEnumerable<UdtIOProjectBukenInf> projectBukens = await getProjectBukenList();

            //ログイン履歴の支店コードを取得
            var loginShitenCode = ((App)Application.Current).loginInfo.shitenCode;
            // Without a login branch code or a project list, nothing can be compared, so every
            // duplicate is kept.
            if (string.IsNullOrEmpty(loginShitenCode) || projectBukens == null)
            {
                return bukenList;
            }

            // Removals go to this copy while the original sequence is enumerated, so the foreach
            // is not changed underneath itself.
            var turnaroundBukenList = bukenList.ToList();

            foreach (var item in bukenList)
            {
                UdtIOProjectBukenInf parentPj = null;
                UdtIOProjectBukenInf treeProject = null;
                bool isRemove = false;

                List<UdtIOProjectBukenInf> removedChildList = new List<UdtIOProjectBukenInf>();
                // For a buken row, the walk starts at the parent of its project, and both the row
                // and the first input row of the same project are queued for removal.
                if (item.BUKEN_NO != null)
                {
                    parentPj = projectBukens.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                    treeProject = projectBukens.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);

                    removedChildList.Add(item);
                    removedChildList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO));
                }
                // When the flag is true, the next block also runs and its start point replaces
                // this one, so the walk begins at the item's own project.
                if (item.OYA_BUKEN_FLG == true)
                {
                    removedChildList.Add(item);
                    treeProject = projectBukens.FirstOrDefault(x => x.PROJECT_NO == item.OYA_PROJECT_NO);
                }
                // This block runs for any flag value other than false, so the walk starts at the
                // item's own PROJECT_NO.
                if (item.OYA_BUKEN_FLG != false)
                {
                    removedChildList.Add(item);
                    treeProject = projectBukens.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                }

                // The walk climbs ancestors until it reaches one owned by the login branch or runs
                // out of parents. For example, with login branch "A": a project with an empty
                // SHITEN_CD is passed over, and if its parent has "B" the item is marked for
                // removal and the climb goes on.
                while (treeProject != null)
                {

                    // A project with no branch code decides nothing, so the climb moves on to its
                    // parent while still queueing the matching input row.
                    if (string.IsNullOrEmpty(treeProject.SHITEN_CD))
                    {
                        removedChildList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectBukens.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                    }
                    else if (loginShitenCode == treeProject.SHITEN_CD)
                    {
                        // Reaching the login branch stops the climb, but an earlier mismatch
                        // already set isRemove and still counts.
                        break;
                    }
                    else
                    {
                        // A different non-empty branch marks the whole queued chain for removal.
                        isRemove = true;
                        removedChildList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                        treeProject = projectBukens.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                    }
                }
                // The queued rows are removed only when some ancestor belonged to another branch.
                // Rows queued but never matched are simply discarded.
                if (isRemove)
                {
                    foreach (var itm in removedChildList)
                    {
                        turnaroundBukenList.Remove(itm);
                    }
                }
            }
            return turnaroundBukenList;
        }

        /// <summary>
        /// 物件コードチェック
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<bool> IsChkBukenCodeAsync_Brinetro(UdtBukenInf bukenInf)
        {
            var httpCli = EsHttpClient.Instance;

            // The request carries the joined code, the branch code and the selected BUKEN_NO built
            // in checkBukenCd.
            var res = await httpCli.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode_Brinetro", bukenInf);

            var status = ServiceUtility.GetStatus(res);
            // Enum.Parse throws for a status name that is not in C030_CHK_BUKEN_CODE. Any status
            // except BUKENCODE_CHECK_ERROR stores the response body as checkResult.
            if ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), status) != ServiceStatusConstant.C030_CHK_BUKEN_CODE.BUKENCODE_CHECK_ERROR)
            {
                this.checkResult = ServiceUtility.GetResponseObject<UdtUchiwakeMeisaiDataCheck>(res);
            }
            else
            {
                // On an error status, checkResult keeps its previous value, and the false result
                // stops checkBukenCd before it reads that value.
                return false;
            }
            return true;
        }
    }
}
