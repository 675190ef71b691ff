/*
 * Decides whether a child screen of the estimate input window may be opened, and opens it.
 * CanExecute takes a CHILD_KBN kind and runs it through a chain of checks on the window's active
 * panel: editability, whether spreadMeisho is visible, the application's OptionCode, the
 * processing mode and the data kind, returning at the first decisive rule. For BUZAI_SELECT and
 * REF_MST it also writes the BuzaiselectVisibility and EscMasterReferenceVisibility flags on the
 * window's view model, so each requery refreshes them. Execute resets the panel's undo state,
 * awaits the window's ShowChild and then returns focus to the window.
 */
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// [E010_010]子画面表示
    /// </summary>
    public class E010_010_ShowChild : ICommand
    {
        // 親ウインドウ
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// The window is kept for the command's lifetime; every check and action reads
        /// Win.ActivePanel at call time, so the command follows whichever panel is currently
        /// active.
        /// </summary>
        public E010_010_ShowChild(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        #region ICommand メンバ

        /// <summary>
        /// No event is raised here: handlers are attached to CommandManager.RequerySuggested, so
        /// WPF re-evaluates CanExecute on its own requery triggers such as input and focus changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行可否状態を返す
        /// </summary>
        /// <param name="parameter">ウインドウで判別したい名前</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // Any parameter that is not a CHILD_KBN, including null, disables the command.
            if (!(parameter is CHILD_KBN))
            {
                return false;
            }
            CHILD_KBN pKbn = (CHILD_KBN)parameter;
            // Every later check dereferences ActivePanel, so this guard has to come before them.
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // LOGIN_INF is allowed while the panel is not editable (disabled, not CanEdit, or
            // changing its tree), ahead of every other rule; on an editable panel it goes on
            // through the checks below.
            if (!(Win.ActivePanel.IsEnabled && Win.ActivePanel.CanEdit && !Win.ActivePanel.IsTreeChanging))
            {
                if ((CHILD_KBN)parameter == CHILD_KBN.LOGIN_INF)
                {
                    return true;
                }
            }

            // While spreadMeisho is visible a separate rule set applies: each kind either returns
            // here or, for BUZAI_SELECT and REF_MST, falls through to the general checks.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // On a non-editable panel only HYOSHI_KAGAMI under the TATEMONO_SET option code
                // passes; every other kind is refused.
                if (!(Win.ActivePanel.IsEnabled && Win.ActivePanel.CanEdit && !Win.ActivePanel.IsTreeChanging))
                {
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.TATEMONO_SET
                        && pKbn == CHILD_KBN.HYOSHI_KAGAMI)
                    {
                        return true;
                    }

                    return false;
                }
                // On an editable panel these kinds are allowed at once and skip the mode and
                // data-kind checks further down.
                switch (pKbn)
                {
                    case CHILD_KBN.UPLOAD:
                    case CHILD_KBN.FILE_LIST:
                    case CHILD_KBN.MST_GAKUSHU:
                    case CHILD_KBN.SIMULATION:
                    case CHILD_KBN.NAME_SAVE:
                    case CHILD_KBN.PRINT_EXCEL: // 見積書出力
                    case CHILD_KBN.OUTPUT_EXCEL_REUPTAKE: // 見積取込出力
                    case CHILD_KBN.INPUT_EXCEL_REUPTAKE: // 見積取込入力
                    case CHILD_KBN.MITSUMORI_HIDE_SETING: // 見積書の非表示列の設定を画面展開
                    case CHILD_KBN.CHARACTER_RECOGNITION_REAPPLICATION: // 文言認識の再申請
                    case CHILD_KBN.DATA_CHECK: // データチェック
                    case CHILD_KBN.CODE_SHUKEI_BUKEN_SAKUSEI: // コード集計物件作成
                        return true;
                    case CHILD_KBN.BUZAI_SELECT:
                    case CHILD_KBN.REF_MST:
                        // 見積書・コードリンク・経由地返済見込もしくはデータ作成物件だったら表示しない
                        if (Win.ActivePanel.WinBuzaiSelect != null && Win.ActivePanel.WinBuzaiSelect.IsVisible)
                        {
                            // A visible but minimized selection window keeps both buttons shown
                            // and lets the check continue; a visible, non-minimized one hides both
                            // and disables the command.
                            if (Win.ActivePanel.WinBuzaiSelect.WindowState == WindowState.Minimized)
                            {
                                Win.MitViewModel.BuzaiselectVisibility = Visibility.Visible;
                                Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Visible;
                            }
                            else
                            {
                                Win.MitViewModel.BuzaiselectVisibility = Visibility.Hidden;
                                Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Hidden;
                                return false;
                            }
                        }
                        else
                        {
                            // When the selection window is absent or hidden, both flags are shown,
                            // then EscMasterReferenceVisibility is hidden again for every option
                            // code other than TATEMONO_SET.
                            Win.MitViewModel.BuzaiselectVisibility = Visibility.Visible;
                            Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Visible;
                            K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                            if (optCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.TATEMONO_SET)
                            {
                                // 見積作成以外は削る
                                Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Hidden;
                            }
                        }
                        break;
                    default:
                        return false;
                }
            }

            // Editability rule per kind. Example: PRINT on an enabled panel whose CanEdit is false
            // passes here, because print-type kinds need only IsEnabled, while MST_BUI on the same
            // panel fails in the default branch.
            switch (pKbn)
            {
                case CHILD_KBN.PRINT:
                case CHILD_KBN.PRINT_EXCEL:
                case CHILD_KBN.CODE_SHUKEI_BUKEN_SAKUSEI:// コード集計物件作成
                case CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_TEISHUTSU: // 業者別内訳書出力(提出用)
                case CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_SHANAI: // 業者別内訳書出力(社内用)
                    if (!(Win.ActivePanel.IsEnabled))
                    {
                        return false;
                    }
                    break;
                // A non-editable panel allows HYOSHI_KAGAMI only under TATEMONO_SET, and that true
                // is returned before the mode and data-kind checks.
                case CHILD_KBN.HYOSHI_KAGAMI:
                    if (!(Win.ActivePanel.IsEnabled && Win.ActivePanel.CanEdit && !Win.ActivePanel.IsTreeChanging))
                    {
                        if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.TATEMONO_SET)
                        {
                            return true;
                        }
                        return false;
                    }

                    break;
                default:
                    if (!(Win.ActivePanel.IsEnabled && Win.ActivePanel.CanEdit && !Win.ActivePanel.IsTreeChanging))
                    {
                        return false;
                    }

                    break;
            }
            // ONE_CLICK_LCA depends only on whether the panel already reports it open, and is
            // decided before the KAMOKUBETSU refusal.
            if (pKbn == CHILD_KBN.ONE_CLICK_LCA)
            {
                if (Win.ActivePanel.IsOpendOneClickLCA)
                {
                    return false;
                }
                return true;
            }

            SHORI_MODE mode = Win.ActivePanel.ShoriMode;
            // In KAMOKUBETSU mode every kind that reaches this point is refused.
            if (mode == SHORI_MODE.KAMOKUBETSU)
            {
                return false;
            }
            // Same visibility handling as in the spreadMeisho branch; unless the selection window
            // is shown and not minimized, the command is enabled and EscMasterReferenceVisibility
            // stays hidden outside TATEMONO_SET.
            if (pKbn == CHILD_KBN.BUZAI_SELECT)
            {
                // 見積書・コードリンク・経由地返済見込もしくはデータ作成物件だったら表示しない
                if ((Win.ActivePanel.WinBuzaiSelect != null) && (Win.ActivePanel.WinBuzaiSelect.IsVisible))
                {
                    if (Win.ActivePanel.WinBuzaiSelect.WindowState == WindowState.Minimized)
                    {
                        Win.MitViewModel.BuzaiselectVisibility = Visibility.Visible;
                        Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Visible;
                    }
                    else
                    {
                        Win.MitViewModel.BuzaiselectVisibility = Visibility.Hidden;
                        Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Hidden;
                        return false;
                    }
                }
                Win.MitViewModel.BuzaiselectVisibility = Visibility.Visible;
                Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Visible;
                K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                if (optCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.TATEMONO_SET)
                {
                    // 見積作成以外は削る
                    Win.MitViewModel.EscMasterReferenceVisibility = Visibility.Hidden;
                }
                return true;
            }


            // Last, the data kind removes some kinds: UCHIWAKE refuses the master, recognition and
            // warimodoshi kinds listed, MEISAI refuses KAMOKU_SAIMOKU and MST_BUBUN; anything else
            // is allowed.
            DATA_KBN dataKbn = Win.ActivePanel.DataKbn;
            switch (dataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    switch (pKbn)
                    {
                        case CHILD_KBN.MST_BUI:
                        case CHILD_KBN.MST_ZAIRYO:
                        case CHILD_KBN.MST_TEKIYO:
                        case CHILD_KBN.MST_TANKA:
                        case CHILD_KBN.MST_GAIBU_TANKA:
                        case CHILD_KBN.MST_GAKUSHU:
                        case CHILD_KBN.CHARACTER_RECOGNITION_REAPPLICATION: // 文言認識の再申請
                        case CHILD_KBN.SL_MITSUMORI_WARIMODOSHI:// 割戻起動チェック
                            return false;
                    }
                    break;
                case DATA_KBN.MEISAI:
                    switch (pKbn)
                    {
                        case CHILD_KBN.KAMOKU_SAIMOKU:
                        case CHILD_KBN.MST_BUBUN:
                            return false;
                    }
                    break;
            }
            return true;

        }

        /// <summary>
        /// コマンド呼び出し
        /// </summary>
        /// <param name="parameter"></param>
        async public void Execute(object parameter)
        {
            //画面の用途を元にメンバ変数呼び出し
            Win.ActivePanel.InitUndo();
            // The cast relies on the CHILD_KBN parameter that CanExecute checks; undo state is
            // reset before the child opens, and false is passed through unchanged to ShowChild.
            await Win.ShowChild((CHILD_KBN)parameter, false);

            // Focus is restored only after the awaited ShowChild completes.
            Win.Focus();
        }

        #endregion
    }
}
