/*
 * Two button handlers on the estimate panel run the same guarded sequence around one server call
 * each. DelUchiwakeMitsumori calls DeleteCommentP and DelComma calls DeleteComma, both for the
 * current BUKEN_NO. Each handler asks for confirmation, then disables the panel and tree, takes
 * both locks and saves the screen data. It then calls the service, releases the project lock with
 * DelBukenHaitaAsync and reloads the estimate by the app's option code. Either returns true only
 * when every step succeeds; a "No" answer or any failed step returns false, and the finally block
 * always restores the UI once the try is entered.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ボタン押下時処理(各枝データ削除)
        /// </summary>
        private async Task<bool> DelUchiwakeMitsumori()
        {
            var result = MessageBox.Show(Win, Message.QE010_015, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);

            // Returning here, before the try, leaves the screen untouched, so there is nothing for
            // the finally block to restore.
            if (result == MessageBoxResult.No)
            {
                return false;
            }

            try
            {
                // マウス制御
                Win.ChangeScreenStateOnHighLoadProc(false);
                // notUsing stays true while the sequence runs and is cleared by the finally block
                // on every exit from the try.
                notUsing = true;
                this.IsEnabled = false;
                uchiwakeTree.IsEnabled = false;

                // Locks are taken in order: the whole project record first, then the branch of the
                // selected tree node. If either fails, the method returns false; once the project
                // lock is held, a later failure releases it and re-takes the current branch lock.
                if (await SetHaitaAsync(null, null) == false)
                {
                    return false;
                }

                if (await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO) == false)
                {
                    await DelBukenHaitaAsync();
                    await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO);
                    return false;
                }

                // A failed save aborts before the service call, so nothing is deleted on the
                // server. The same lock recovery as the branch-lock failure follows.
                if (!await SaveMitsumoriDataAsync())
                {
                    await DelBukenHaitaAsync();
                    await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO);
                    return false;
                }

                // E010_Mitsumoriサービスの「DeleteCommentP」メソッドをコール
                var httpClient = EsHttpClient.Instance;
                // The request sends only BUKEN_NO as its payload, typed int?, with null as the
                // first argument.
                var response = await httpClient.SendRequestAsync<int?>(
                    null,
                    "E010_Mitsumori.svc/DeleteCommentP",
                    BukenInfo.BUKEN_NO);

                var statusCD = ServiceUtility.GetStatus(response);
                // Enum.Parse needs the status string to be a member name or numeric value of
                // E010_DELETE_COMMENT_P. Any other string throws, and the exception passes through
                // the finally block to the caller.
                if ((ServiceStatusConstant.E010_DELETE_COMMENT_P)Enum.Parse(
                     typeof(ServiceStatusConstant.E010_DELETE_COMMENT_P), statusCD)
                     == ServiceStatusConstant.E010_DELETE_COMMENT_P.ERROR)
                {
                    // 削除ステータスがエラーのため、更新エラーを通知
                    MessageBox.Show(
                        Win,
                        Message.EZ999_006,
                        Display.DLG_UPDATE_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                }
                else
                {
                    //cursor制御一時停止
                    Win.PauseBusyStateView(true);

                    // The response body is read only when the status is not ERROR.
                    var retobj = ServiceUtility.GetResponseObject<UdtDeleteCountRet>(response);

                    //削除対象コメントが存在する場合はメッセージ出力
                    if (retobj.DELETE_COUNT > 0 && retobj.DELETE_COUNT != null)
                    {
                        // Shown only for a positive count; for example DELETE_COUNT 3 is formatted
                        // into IE010_047.
                        MessageBox.Show(
                            Win,
                            string.Format(Message.IE010_047, retobj.DELETE_COUNT),
                            Display.DLG_INFORMATION,
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    }
                    else
                    {
                        // A count of zero or null leads here.
                        MessageBox.Show(
                            Win,
                            Message.IE010_046,
                            Display.DLG_INFORMATION,
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    }


                    //cursor制御解除
                    Win.PauseBusyStateView(false);
                }

                // This runs after an ERROR status too, because the error branch only shows a
                // message. An ERROR result can therefore still end with a refresh and a true
                // return. If the lock release fails, the refresh is skipped.
                if (await DelBukenHaitaAsync() == false)
                {
                    return false;
                }

                // Cleared before the reload so the refresh runs with the flag off; the finally
                // block clears it again for early returns.
                notUsing = false;

                // OptionCode is cast to OPT_CODE. Only garretia takes RefreshMitsumori_OP5(true);
                // every other code uses RefreshMitsumori.
                if ((K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.garretia)
                {
                    if (await RefreshMitsumori_OP5(true) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    if (await RefreshMitsumori() == false)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                // マウス制御
                notUsing = false;
                // These restores run on every exit from the try, including early false returns and
                // exceptions.
                this.IsEnabled = true;
                uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);

                // Makes WPF re-query CanExecute on its commands now that the panel is enabled
                // again.
                CommandManager.InvalidateRequerySuggested();
            }

            // Reached only when no step returned false and nothing threw.
            return true;
        }

        /// <summary>
        /// ボタン押下時処理(カンマ削除)
        /// </summary>
        private async Task<bool> DelComma()
        {
            // Display.BTN_REMOVE_COMMA is formatted into the QZ999_003 question text.
            var result = MessageBox.Show(Win, string.Format(Message.QZ999_003, Display.BTN_REMOVE_COMMA), Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.No)
            {
                return false;
            }

            try
            {
                // マウス制御
                Win.ChangeScreenStateOnHighLoadProc(false);
                notUsing = true;
                this.IsEnabled = false;
                uchiwakeTree.IsEnabled = false;

                // The same lock order and recovery as DelUchiwakeMitsumori: project lock first,
                // then the branch lock of CurrentNode.
                if (await SetHaitaAsync(null, null) == false)
                {
                    return false;
                }

                if (await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO) == false)
                {
                    await DelBukenHaitaAsync();
                    await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO);
                    return false;
                }

                if (!await SaveMitsumoriDataAsync())
                {
                    await DelBukenHaitaAsync();
                    await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO);
                    return false;
                }

                // E010_Mitsumoriサービスの「DeleteComma」メソッドをコール
                var httpClient = EsHttpClient.Instance;
                // Sends BUKEN_NO to DeleteComma. Unlike DeleteCommentP, its response body is never
                // read.
                var response = await httpClient.SendRequestAsync<int?>(
                    null,
                    "E010_Mitsumori.svc/DeleteComma",
                    BukenInfo.BUKEN_NO);

                var statusCD = ServiceUtility.GetStatus(response);
                // Only the ERROR status produces a message; a successful removal shows nothing
                // before the reload. An unknown status string throws here.
                if ((ServiceStatusConstant.E010_DELETE_COMMA)Enum.Parse(
                     typeof(ServiceStatusConstant.E010_DELETE_COMMA), statusCD)
                     == ServiceStatusConstant.E010_DELETE_COMMA.ERROR)
                {
                    // 削除ステータスがエラーのため、更新エラーを通知
                    MessageBox.Show(
                        Win,
                        Message.EZ999_006,
                        Display.DLG_UPDATE_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                }

                // As in the other handler, the lock is released even after an ERROR status, and a
                // failed release returns false without refreshing.
                if (await DelBukenHaitaAsync() == false)
                {
                    return false;
                }

                notUsing = false;

                // The same option-code choice of refresh as in DelUchiwakeMitsumori.
                if ((K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.garretia)
                {
                    if (await RefreshMitsumori_OP5(true) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    if (await RefreshMitsumori() == false)
                    {
                        return false;
                    }
                }
            }
            finally
            {
                // マウス制御
                notUsing = false;
                this.IsEnabled = true;
                uchiwakeTree.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);

                // Refreshes command CanExecute after the panel is re-enabled.
                CommandManager.InvalidateRequerySuggested();
            }

            return true;
        }
    }
}
