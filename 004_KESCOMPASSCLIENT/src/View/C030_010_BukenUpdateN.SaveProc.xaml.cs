/*
 * Handles saving and closing for the property update window. When the window is asked to close,
 * MetroWindow_Closing_1 cancels that first attempt and, if there are unsaved edits, asks whether
 * to save. Saving goes through saveProc, which checks the data and then calls
 * updateProjectBukenAsync to post either the property or the project to its web service. Once
 * closeFlg is set and the window really closes, any lock record still held is released through
 * DelBukenHaitaAsync. The flags closeFlg, updateFlg, saveFlg and IsHaitaOn are shared by these
 * steps and decide which path each close attempt takes.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メンバ変数

        /// <summary>工事案件フラグ</summary>
        public enum PJ_BK_KBN
        {
            /// <summary>
            /// Chooses what is saved: PROJECT posts the project record, BUKEN posts the property
            /// record.
            /// </summary>
            PROJECT = 0,
            BUKEN = 1
        }

        /// <summary>新規フラグ</summary>
        public enum NEW_FLG
        {
           /// <summary>
           /// INSERT and UPDATE choose the close prompt text, and UPDATE also turns on the branch
           /// change check in saveProc.
           /// </summary>
           INSERT = 0,
           UPDATE = 1
        }

        #endregion

        #region Window Events

        /// <summary>
        /// Runs twice for one successful close. The first pass cancels and prompts, then sets
        /// closeFlg and DialogResult. Setting DialogResult on a window shown with ShowDialog closes
        /// it again, so the second pass takes the else branch.
        /// </summary>
        async private void MetroWindow_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!closeFlg)
            {
                // Cancel must be set before the first await, because the handler returns to WPF at
                // that await and the close decision is read then.
                e.Cancel = true;
                // The short delay lets the cancelled close finish before any message box opens.
                await Task.Delay(100);

                // updateFlg marks unsaved edits; it is cleared only after a successful save.
                if (updateFlg)
                {
                    MessageBoxResult ret;

                    // Only the message text differs between the insert and update cases; the
                    // button handling is the same.
                    switch (newFlg)
                    {
                        case NEW_FLG.INSERT:
                            ret = MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QC000_001,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK,
                                MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                            // Cancel matches no case, so closeFlg stays false and the window stays
                            // open.
                            switch (ret)
                            {
                                case MessageBoxResult.Yes:
                                    // If the save fails, closeFlg stays false and the window stays
                                    // open so the user can correct the data.
                                    if (await saveProc())
                                    {
                                        closeFlg = true;
                                        this.DialogResult = true;
                                    }
                                    break;
                                case MessageBoxResult.No:
                                    closeFlg = true;
                                    this.DialogResult = false;
                                    break;
                            }
                            break;
                        default:
                            ret = MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IZ999_001,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK,
                                MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                            switch (ret)
                            {
                                case MessageBoxResult.Yes:
                                    if (await saveProc())
                                    {
                                        closeFlg = true;
                                        this.DialogResult = true;
                                    }
                                    break;
                                case MessageBoxResult.No:
                                    closeFlg = true;
                                    this.DialogResult = false;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    closeFlg = true;
                    // With nothing unsaved, the result tells the caller whether an earlier save
                    // happened during this session.
                    this.DialogResult = saveFlg;
                }
            }
            else
            {
                if (IsHaitaOn)
				{
					// This runs after the close has gone ahead, because the handler has already
					// returned to WPF. The bool result is ignored, so a failed release does not
					// stop the window from closing.
					await DelBukenHaitaAsync(childNo);
					IsHaitaOn = false;
				}
            }
        }

        #endregion

        #region Private Methons

	 	#region 保存処理
		/// <summary>
		/// 保存処理
		/// </summary>
		private async Task<bool> saveProc()
		{
                //全ての工事情報を取得
                var projectInf = await GetProjectInfAsync(parentNo);

                // Stops the save when the parent record, looked up by parentNo, is flagged deleted
                // on the server.
                if (projectInf != null && projectInf.DELETE_FLG == true)
                {
                    string message = string.Empty;

                    switch (pjBkKbn)
                    {
                        case PJ_BK_KBN.PROJECT:
                            // The error names a folder for project saves and a project, with its
                            // display caption, for property saves.
                            message = string.Format(K_ESCOMPASS_CLIENT.Resource.Message.IC030_007, K_ESCOMPASS_CLIENT.Resource.Display.TXT_FOLDER);
                            break;
                        case PJ_BK_KBN.BUKEN:
                            message = string.Format(K_ESCOMPASS_CLIENT.Resource.Message.IC030_007,
                                string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_PROJECT, CaptionChangeUtility.PJ_BUKEN_txt_Project));
                            break;
                    }
                    MessageBox.Show(
                                message,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

				// 必須入力チェック
				if (!IsChkInput())
					return false;

                // 支店更新確認
                if (newFlg == NEW_FLG.UPDATE && pjBkKbn == PJ_BK_KBN.BUKEN)
                {
                    // bukenInfDeepCopy is the snapshot compared against the edited values. The
                    // prompt appears only when the branch code or the estimate period code has
                    // changed.
                    if (bukenInf.SHITEN_CD == bukenInfDeepCopy.SHITEN_CD
                        && bukenInf.MITSUMORIKI_KBN == bukenInfDeepCopy.MITSUMORIKI_KBN)
                    {
                    }
                    else
                    {
                        //支店を更新しますか？
                        MessageBoxResult ret;
                        ret = MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QC030_002,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_SHITEN_MITSUMORIKI_CHECK,
                            MessageBoxButton.YesNo, MessageBoxImage.Question);

                        switch (ret)
                        {
                            // Answering No cancels the save without calling the service, so
                            // updateFlg stays set.
                            case MessageBoxResult.No:
                                return false;
                        }
                    }
                }
                
				// サービス実行
				try
				{
                    // The cursor and the disabled window block input while the request is in
                    // flight; the finally block restores both on every exit path, including
                    // exceptions.
                    Mouse.OverrideCursor = Cursors.Wait;
                    this.IsEnabled = false;
                    // 工事・物件情報を更新
                    if (await updateProjectBukenAsync())
					{
                        // Clearing updateFlg means a later close does not prompt to save again.
                        updateFlg = false;

                        return true;
                    }
					else
					{
						MessageBox.Show(
							K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
							K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_ERROR,
							MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
					}
                }
                finally
                {
                    this.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
		}
		#endregion
     #region 工事・物件情報を更新
     /// <summary>
     /// 工事・物件情報を更新
     /// </summary>
     private async Task<bool> updateProjectBukenAsync()
     {
             // Returns false only when the service reports ERROR. A value of pjBkKbn matching
             // neither case reaches the final return true without calling any service.
             var client = EsHttpClient.Instance;
             switch (pjBkKbn)
             {
                 case PJ_BK_KBN.BUKEN:
                     // サービス実行
                     var ret = await client.SendRequestAsync(this,
                         "C030_BukenUpdate.svc/WriteBukenInf",
                         bukenInf);

                     // XMLのステータスより戻り値に格納
                     switch ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(
                                 typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), BRATEFEN.Utility.ServiceUtility.GetStatus(ret)))
                     {
                         // Any status other than ERROR counts as success. A status string that
                         // names no enum member makes Enum.Parse throw, and that exception is not
                         // caught here.
                         case ServiceStatusConstant.C030_UPDATE_BUKEN_INF.ERROR:
                             // エラー
                             return false;
                         default:
                             //正常処理
                             break;
                     }
                     break;
                 case PJ_BK_KBN.PROJECT:
                     // The project service takes an array, so the single project is wrapped in a
                     // one-element array, together with the option code from KengenUtility.
                     WsIOProjectBuken ioProjectBukken = new WsIOProjectBuken();
                     ioProjectBukken.ProjectInf = new UdtProjectInf[] { projectInf };
                     ioProjectBukken.OptionCode = KengenUtility.GetOptionCode();

                     // サービス実行
                     var ret2 = await client.SendRequestAsync(this,
                         "C020_ProjectUpdate.svc/WriteProjectInf", ioProjectBukken);

                     // XMLのステータスより戻り値に格納
                     switch ((ServiceStatusConstant.C020_UPDATE_PROJECT_INF)Enum.Parse(
                                 typeof(ServiceStatusConstant.C020_UPDATE_PROJECT_INF), BRATEFEN.Utility.ServiceUtility.GetStatus(ret2)))
                     {
                         case ServiceStatusConstant.C020_UPDATE_PROJECT_INF.ERROR:
                             return false;
                     }
                     break;
             }
             return true;
     }
     #endregion
     #region 排他情報を削除
     /// <summary>
     /// 排他情報を削除
     /// </summary>
     /// <param name="bukenNo"></param>
     /// <returns></returns>
     async private Task<bool> DelBukenHaitaAsync(int? bukenNo)
     {
             // The key holds only the property number; UCHIWAKE_NO is explicitly null.
             UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
             prm.BUKEN_NO = bukenNo;
             prm.UCHIWAKE_NO = null;
             var client = EsHttpClient.Instance;
             var ret = await client.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", prm);

             switch ((ServiceStatusConstant.E010_DEL_HAITA_INFO)
                                     Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), BRATEFEN.Utility.ServiceUtility.GetStatus(ret)))
             {
                 // Unlike the save calls, only NORMAL counts as success here; every other status
                 // returns false.
                 case ServiceStatusConstant.E010_DEL_HAITA_INFO.NORMAL:
                     break;
                 default:
                     // エラー
                     return false;
             }
         return true;
     }
     #endregion

        #endregion
    }
}
