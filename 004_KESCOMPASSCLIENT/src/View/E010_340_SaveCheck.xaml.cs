/*
 * A dialog opened from the estimate-input window that acts on the current estimate panel's
 * property once OK is pressed. Each checked option, SAVE, SAVE_NAME and DEL, runs in that order.
 * Each one calls panel.SaveMitsumoriDataAsync and/or trash, estimate and property web services
 * through EsHttpClient.Instance. The first step that returns false ends the handler without
 * setting DialogResult, so the dialog stays open. Each service helper parses the returned status
 * string into a status enum and reduces it to a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_340_SaveCheck.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_340_SaveCheck : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Estimate-input window whose originalBukenNoList pairs new and original property numbers;
        /// changeAllBukenNo's error box is also owned by it.
        /// </summary>
        private E010_010_InputMitsumori win { get; set; }
        /// <summary>
        /// Panel that supplies BukenInfo, ProjectBukenInf, the save call and record creation; every
        /// branch acts on it.
        /// </summary>
        private E010_MitsumoriPanel panel { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積入力画面</param>
        /// <param name="panel">見積パネル</param>
        public E010_340_SaveCheck(E010_010_InputMitsumori win, E010_MitsumoriPanel panel)
        {
            InitializeComponent();
            this.win = win;
            this.panel = panel;

            // The save-as branch later writes this text box's possibly edited value back into
            // BUKEN_NM_1.
            FILE_NAME.Text = this.panel.BukenInfo.BUKEN_NM_1;
        }

        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public override void setWindowText()
        {

        }


        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void E010_340_SaveCheck_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The wait cursor and disabled window stay while the awaits run; the finally block
                // restores both even when a step returns early or throws.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                // 削除なし見積用
                var projectBukenInfList = new List<UdtIOProjectBukenInf>();
                // One-element list that the save-as restore and both delete paths reuse.
                projectBukenInfList.Add(panel.ProjectBukenInf);
                // First() throws InvalidOperationException when no entry matches the panel's
                // number, and this lookup runs before any branch, even when only save-as or delete
                // is checked.
                var newBukenNo = (from x in win.originalBukenNoList
                                  where x.NewBukenNo == panel.ProjectBukenInf.BUKEN_NO
                                  select x.OriginalBukenNo).First();

                // 見積を保存する
                if (SAVE.IsChecked == true)
                {
                    // 覚書データを更新する。
                    if (await panel.SaveMitsumoriDataAsync() == false) { return; }

                    // 案件物件コードを変更する。（新案件物件コード）
                    int? newBukenNo_ = panel.ProjectBukenInf.BUKEN_NO;

                    // newBukenNo holds OriginalBukenNo from the lookup while newBukenNo_ keeps the
                    // current number; with an entry {NewBukenNo=205, OriginalBukenNo=17} and panel
                    // number 205, BukenInfo.BUKEN_NO becomes 17 and newBukenNo_ stays 205.
                    panel.BukenInfo.BUKEN_NO = newBukenNo;

                    // 更新データ
                    var udtIOProjectBukenList = new List<UdtIOProjectBukenInf>();
                    // The new instance is replaced at once by CreateProjectBukenInf's result,
                    // which is built after BUKEN_NO has been changed.
                    var udtIOProjectBuken = new UdtIOProjectBukenInf();
                    udtIOProjectBuken = panel.CreateProjectBukenInf();
                    // The next steps run in a fixed order: physical delete, remapping all numbers
                    // with the entry for newBukenNo_, then restore; an early return leaves earlier
                    // server changes in place.
                    udtIOProjectBukenList.Add(udtIOProjectBuken);

                    // 物理削除
                    if (await deletePhysicallyAsync(udtIOProjectBukenList) == false) { return; }

                    // 見積IDを変更する(backup データ)
                    if (await changeAllBukenNo(win.originalBukenNoList.Where(x => x.NewBukenNo == newBukenNo_).First()) == false) { return; }

                    // 復元
                    if (await restore_Click(udtIOProjectBukenList) == false) { return; }
                }


                // 名前をつけて保存
                if (SAVE_NAME.IsChecked == true)
                {
                    // Written before both calls below, so bkNameSaveAs sends the edited name.
                    panel.BukenInfo.BUKEN_NM_1 = FILE_NAME.Text;

                    // 覚書データを更新する。
                    if (await panel.SaveMitsumoriDataAsync() == false) { return; }

                    // 案件情報を更新する
                    if (await bkNameSaveAs(panel.BukenInfo) != true) { return; }

                    // Restores the record captured at the start from panel.ProjectBukenInf, not a
                    // freshly created one.
                    if (await restore_Click(projectBukenInfList) == false) { return; }
                }

                // 削除
                if (DEL.IsChecked == true)
                {
                    // 見積を切り捨てるか削除するかの判定
                    if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MOVE_TRUSH_BUKEN_DATA)
                    {
                        // 削除データを残す場合
                        if (await panel.SaveMitsumoriDataAsync() == false) { return; }
                    }
                    else
                    {
                        // 見積削除
                        if (await deletePhysicallyAsync(projectBukenInfList) == false) { return; }
                    }
                }

                // Reached only when every chosen step succeeded; with no option checked, the
                // dialog still closes with true.
                this.DialogResult = true;
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 物理削除
        /// </summary>
        /// <param name="selectedTargetProjectBuken"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> deletePhysicallyAsync(IEnumerable<UdtIOProjectBukenInf> selectedTargetProjectBuken)
        {
            // 物理削除
            var param = new WsIOProjectBuken();
            // Sends copies made by GetCopy, not the caller's objects, wrapped with the option code
            // from KengenUtility.
            param.ProjectBukenInfo = selectedTargetProjectBuken.Select(item => item.GetCopy()).ToArray();
            param.OptionCode = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            var httpResponse = await httpClient.SendRequestAsync(this, "C050_Trash.svc/DeleteProjectBukenTree", param);
            var status = ServiceUtility.GetStatus(httpResponse);

            // Enum.Parse throws when status is not a name or value of the enum; only エラー yields
            // false, and no message is shown here.
            if ((ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE), status)
                  == ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.エラー)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 対象の案件を復元する
        /// </summary>
        /// <param name="selectedTargetProjectBuken"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> restore_Click(IEnumerable<UdtIOProjectBukenInf> selectedTargetProjectBuken)
        {
            var restoreTargetProjectBuken = selectedTargetProjectBuken;

            // Only forwards restoreProjectBukenAsync's result, with no extra work.
            var res = await restoreProjectBukenAsync(restoreTargetProjectBuken);
            if (res)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 削除設定のひょじけす
        /// </summary>
        /// <param name="restoreTargetProjectBuken"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> restoreProjectBukenAsync(IEnumerable<UdtIOProjectBukenInf> restoreTargetProjectBuken)
        {
            var httpClient = EsHttpClient.Instance;
            // Sends the enumerable as it stands, unlike deletePhysicallyAsync, which wraps copies
            // in WsIOProjectBuken.
            var httpResponse = await httpClient.SendRequestAsync(this, "C050_Trash.svc/WriteProjectBukenDelFlgRest", restoreTargetProjectBuken);
            var status = ServiceUtility.GetStatus(httpResponse);

            if ((ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST)Enum.Parse(typeof(ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST), status)
                  == ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST.エラー)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// すべての案件番号を新しく登録された案件番号に変更する
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> changeAllBukenNo(WsOriginalBukenNoSet bukenNoSet)
        {
            var httpClient = EsHttpClient.Instance;
            // Sends the whole map entry (new and original numbers) and passes null where the other
            // helpers pass this.
            var httpResponse = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/UpdateAllBukenNo", bukenNoSet);
            var status = ServiceUtility.GetStatus(httpResponse);

            // Unlike the other helpers, only 戻り値0 counts as success; any other parsed value shows
            // EZ999_006 in an error box owned by win and returns false.
            if (((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status))
                  != ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.戻り値0)
            {
                StringBuilder messages = new StringBuilder();
                messages.AppendLine(Message.EZ999_006);
                MessageBox.Show(win, messages.ToString(), Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 名前をつけて保存
        /// </summary>
        /// <param name="bkInf"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool?> bkNameSaveAs(UdtBukenInf bkInf)
        {
            var httpClient = EsHttpClient.Instance;
            // Sends panel.BukenInfo with the name taken from the text box; the result is bool? but
            // only true or false is ever returned.
            var httpResponse = await httpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenInf", bkInf);
            var status = ServiceUtility.GetStatus(httpResponse);

            // Any failure name (エラー shares ERROR's value) returns false; every other parsed status counts as success.
            if (((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), status)
                  == ServiceStatusConstant.C030_UPDATE_BUKEN_INF.エラー))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes with false and makes no server call, so nothing is saved or deleted.
            this.DialogResult = false;
        }
    }
}
