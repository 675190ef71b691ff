/*
 * Switches the estimate window's display mode, where the parameter is a mode number: 0 single, 1
 * summary and 2 multiple are handled alike, 3 shows two records per row with upper and lower codes
 * picked in a dialog, and 4 is a two-record variant with fixed codes. CanExecute gates the command
 * on the active panel, on window state and on the view model's per-mode flags. Execute first runs
 * checkOverRowItem across the editable panels; on failure it warns and, in some cases, restores
 * the ribbon and two-record check flags and stops. Otherwise it sets ViewType, LastViewType and
 * the flags IsCheckTwoRecord, IsCheckTwoRecordWork and AtTwoRecEnabled, with LastViewType
 * recording whether mode 3 was entered as 3 or as 4.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Text;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 表示モード変更処理を実行するコマンド
    /// </summary>
    public class E010_010_ChangeViewType : System.Windows.Input.ICommand
    {
        /// <summary>
        /// 親Window
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// 表示モード変更処理を実行するコマンドのコンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public E010_010_ChangeViewType(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 呼び出し可能状態が変化した時に発生
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute whenever
            // it suggests a requery, so buttons follow panel and view-model state without explicit
            // notification.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// コマンドの呼び出し可能状態を返します。
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        /// <returns>コマンドの呼び出し可能状態</returns>
        public bool CanExecute(object parameter)
        {
            // Each check below returns false at the first failing condition; with no active panel
            // there is nothing to switch.
            E010_MitsumoriPanel panel = Win.ActivePanel;

            if (panel == null)
            {
                return false;
            }

            // While escMeisaiIchiranHyoji is checked, no display mode can be changed.
            if (Win.escMeisaiIchiranHyoji.IsChecked == true)
            {
                return false;
            }

            // パネルが使用できなかったり、
            // パラメーター(表示モード種別)がNULLだったらFALSE
            if (panel.IsEnabled == false || parameter == null || panel.IsTreeChanging)
            {
                return false;
            }
            
            // Only panels whose DataKbn is MEISAI are also blocked while an asynchronous read is
            // still running.
            if (panel.DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                if (panel.IsAsyncReadProcessing())
                {
                    return false;
                }
            }

            // The mode stays locked until the view model reports that every panel has finished its
            // asynchronous display.
            if (Win.MitViewModel.IsAllPanelAsyncViewAfter == false)
            {
                return false;
            }

            // The parameter is unboxed as int; each of 0 to 3 must also be allowed by its own
            // view-model flag, while any other value, including 4, passes with no per-mode check.
            switch ((int)parameter)
            {
                case 0:     //単数表示
                    if (Win.MitViewModel.CanViewBySingle == false)
                    {
                        return false;
                    }

                    break;
                case 1:     //摘要表示
                    if (Win.MitViewModel.CanViewByTekiyo == false)
                    {
                        return false;
                    }

                    break;
                case 2:     //複数表示
                    if (Win.MitViewModel.CanViewByMulti == false)
                    {
                        return false;
                    }

                    break;
                case 3:     //2段表示
                    if (Win.MitViewModel.CanViewByTwoRecord == false)
                    {
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="parameter" ></param>
        public async void Execute(object parameter)
        {
            // CanExecute has already rejected a null parameter, so the value is unboxed directly
            // as the target mode.
            int viewKbn = (int)parameter;

            if (checkOverRowItem(viewKbn) == false)
            {
                // When the row check fails, the change is abandoned only if the target is 3 or 4
                // or the current mode is 0 or 1; for example, moving from mode 2 to mode 0 still
                // goes ahead after the warning. checkOverRowItem adds the WE010_010 line under
                // this same condition.
                if ((viewKbn == 3 || viewKbn == 4) || (Win.MitViewModel.ViewType == 0 || Win.MitViewModel.ViewType == 1))
                {
                    // Setting ViewTypeForRbn back to the current ViewType and restoring the
                    // two-record flags below brings the ribbon selection back in line with the
                    // mode actually shown.
                    Win.MitViewModel.ViewTypeForRbn = Win.MitViewModel.ViewType;

                    switch (Win.MitViewModel.ViewType)
                    {
                        case 0:
                        case 1:
                        case 2:
                            Win.MitViewModel.IsCheckTwoRecord = false;
                            Win.MitViewModel.IsCheckTwoRecordWork = false;
                            Win.MitViewModel.AtTwoRecEnabled = false; //表示モード[複数・摘要・単数表示]に変更されたとき、Falseをセットする。

                            break;

                        case 3:
                            Win.MitViewModel.AtTwoRecEnabled = true; //Hide Error

                            // LastViewType tells whether mode 3 was entered as plain two-record
                            // (3) or as the supplementary variant (4); the variant is marked by
                            // IsCheckTwoRecordWork rather than IsCheckTwoRecord.
                            if (Win.MitViewModel.LastViewType == 4)
                            {
                                Win.MitViewModel.IsCheckTwoRecord = false;
                                Win.MitViewModel.IsCheckTwoRecordWork = true;
                            }
                            else
                            {
                                Win.MitViewModel.IsCheckTwoRecord = true;
                                Win.MitViewModel.IsCheckTwoRecordWork = false;
                            }

                            break;
                    }

                    return;
                }
            }

            E010_MitsumoriPanel activePanel = Win.ActivePanel;

            switch (viewKbn)
            {
                case 3: //二段

                    // The dialog is filled from the active panel's HanyoNameList and opened with
                    // the panel's current upper and lower codes.
                    E010_130_HyojiKirikae dlg = new E010_130_HyojiKirikae(Win.ActivePanel.BukenInitData.HanyoNameList);

                    dlg.Owner = this.Win;
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                    var dialogResult = dlg.ShowDialog(activePanel.UpperMototeiKbn, activePanel.UnderMototeiKbn);

                    if (dialogResult == false)
                    {
                        // On cancel, if mode 3 is already shown, the check state is rebuilt from
                        // IsCheckTwoRecordWork: true means the supplementary variant is active, so
                        // IsCheckTwoRecord stays false; otherwise plain two-record stays checked.
                        if (this.isViewTwoRec() == true)
                        {
                            bool isCheckTwoWKBN = Win.MitViewModel.IsCheckTwoRecordWork == true;

                            if (isCheckTwoWKBN)
                            {
                                Win.MitViewModel.IsCheckTwoRecord = false;
                            }
                            else
                            {
                                Win.MitViewModel.IsCheckTwoRecord = true;
                            }
                        }
                        // Cancel
                        else
                        {
                            Win.MitViewModel.IsCheckTwoRecord = false;
                        }

                        Win.MitViewModel.AtTwoRecEnabled = Win.MitViewModel.IsCheckTwoRecord;     //Hide Error

                        return;
                    }

                    // 列パターン明細情報が読み込み済でない場合
                    if (Win.MitsumoriInitData.IsColumnPatternDetailAllLoaded == false
                        && await Win.RenewDispColPatternAsync() == false)
                    {
                        return;
                    }

                    Win.ActivePanel.UpperMototeiKbn = dlg.SelectedValueUpper.HANYO_MEISHO_KBN;
                    Win.ActivePanel.UnderMototeiKbn = dlg.SelectedValueUnder.HANYO_MEISHO_KBN;

                    Win.MitViewModel.IsCheckTwoRecord = true;
                    Win.MitViewModel.IsCheckTwoRecordWork = false;
                    Win.MitViewModel.ViewType = 3;

                    // If ViewType already matched OldViewType, the assignment above brings no new
                    // mode, so the change notification is raised by hand when the upper code, the
                    // lower code or the entry mode differs; for example, going from mode 4 (codes
                    // 2 and 1) to mode 3 with the same codes still fires, because LastViewType 4
                    // differs from 3.
                    if (Win.MitViewModel.ViewType == Win.MitViewModel.OldViewType &&
                        (activePanel.OldUpperMototeiKbn != activePanel.UpperMototeiKbn ||
                        activePanel.OldUnderMototeiKbn != activePanel.UnderMototeiKbn ||
                        Win.MitViewModel.LastViewType != viewKbn))
                    {
                        string propName = CommonUtility.GetPropertyName(() => Win.MitViewModel.ViewType);
                        Win.MitViewModel.RunPropertyChangedEvent(propName);
                    }

                    Win.MitViewModel.LastViewType = viewKbn;

                    // After the notification, IsCheckTwoRecord is re-read from the current
                    // ViewType and AtTwoRecEnabled follows it.
                    Win.MitViewModel.IsCheckTwoRecord = this.isViewTwoRec();
                    Win.MitViewModel.AtTwoRecEnabled = Win.MitViewModel.IsCheckTwoRecord; //Hide Error
                    break;

                case 4: // 二段補足

                    // 列パターン明細情報が読み込み済でない場合
                    if (Win.MitsumoriInitData.IsColumnPatternDetailAllLoaded == false
                        && await Win.RenewDispColPatternAsync() == false)
                    {
                        return;
                    }

                    // Mode 4 skips the dialog and uses fixed upper and lower codes 2 and 1.
                    Win.ActivePanel.UpperMototeiKbn = 2;
                    Win.ActivePanel.UnderMototeiKbn = 1;

                    Win.MitViewModel.IsCheckTwoRecordWork = true;
                    Win.MitViewModel.IsCheckTwoRecord = false;
                    Win.MitViewModel.AtTwoRecEnabled = true;

                    // When mode 3 is already shown the value does not change, so the ViewType
                    // notification is raised explicitly and listeners still learn of the new codes
                    // and flags.
                    if (Win.MitViewModel.ViewType == 3)
                    {
                        Win.MitViewModel.ViewType = 3;

                        string propName = CommonUtility.GetPropertyName(() => Win.MitViewModel.ViewType);
                        Win.MitViewModel.RunPropertyChangedEvent(propName);
                    }
                    else
                    {
                        Win.MitViewModel.ViewType = 3;
                    }

                    Win.MitViewModel.LastViewType = viewKbn;

                    break;

                case 0:
                case 1:
                case 2:
                    // Modes 0 to 2 clear all two-record flags, record the mode in both ViewType
                    // and LastViewType, and reapply the cursor movement setting from
                    // CursorMoveKbn.
                    Win.MitViewModel.IsCheckTwoRecord = false;
                    Win.MitViewModel.IsCheckTwoRecordWork = false;
                    Win.MitViewModel.AtTwoRecEnabled = false;

                    Win.MitViewModel.ViewType = viewKbn;
                    Win.MitViewModel.LastViewType = viewKbn;

                    Win.ChangeMoveaCoursor((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_CURSOR_KBN)Win.MitViewModel.CursorMoveKbn);
                    break;
            }

            // Reached after every completed switch, but not after the early returns for a refused
            // row check, a cancelled dialog or a failed column pattern load.
            Win.setTaniBikoHeaderFontWeight();
        }

        /// <summary>
        /// 二段か。
        /// </summary>
        /// <returns></returns>
        bool isViewTwoRec()
        {
            if (Win.MitViewModel.ViewType == 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 上段表示コードで明細データが存在するか。
        /// </summary>
        /// <param name="viewType"></param>
        /// <returns></returns>
        bool checkOverRowItem(int viewType)
        {
            // message stays null until the first failing panel, so it also serves as the flag that
            // a warning must be shown.
            StringBuilder message = null;
            E010_MitsumoriPanel panel;

            foreach (DObjMitsumoriPanel wDobj in Win.PanelList)
            {
                // Read-only panels are skipped; only editable ones are asked
                // CheckOverRowItem(false).
                if (wDobj.IsReadOnly == false)
                {
                    panel = wDobj.Panel as E010_MitsumoriPanel;

                    if (panel.CheckOverRowItem(false) == false)
                    {
                        if (message == null)
                        {
                            message = new StringBuilder();
                            // The header, and when needed the WE010_010 line, is written once;
                            // each failing panel then adds one line with its BUKEN_NM_1 and
                            // BUKEN_NM_2, so two failing panels give the header plus two name
                            // lines.
                            message.AppendLine(string.Format(Message.WE010_008, CaptionChangeUtility.PJ_BUKEN_txt_Buken));

                            if ((viewType == 3 || viewType == 4) ||
                                (Win.MitViewModel.ViewType == 0 || Win.MitViewModel.ViewType == 1))
                            {
                                message.AppendLine(Message.WE010_010);
                            }
                        }

                        message.AppendLine(string.Format(Message.WE010_009, panel.BukenInfo.BUKEN_NM_1, panel.BukenInfo.BUKEN_NM_2));
                    }
                }
            }

            if (message != null)
            {
                // One warning box lists all failing panels, and false tells Execute that the check
                // failed.
                MessageBox.Show(Win, message.ToString(), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }
    }
}
