/*
 * Acts as the WPF command for the under-estimate area of the estimate entry window, sending each
 * SHITA_MITSUMORI_FUNC value passed as the command parameter to the window's currently active
 * E010_MitsumoriPanel. CanExecute first applies shared checks on the active panel and then rules
 * for each function, which mostly exclude UCHIWAKE data or require an active spreadsheet cell.
 * Execute relies on those checks having passed: it resets the panel's undo state, then awaits the
 * matching panel operation and shows message boxes where a result must be reported or confirmed.
 */
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 見積登録 下見積エリア処理用コマンド
    /// </summary>
    public class E010_010_ShitaMitsumoriFunc : ICommand
    {
        /// <summary>画面情報</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="win">親ウィンドウ</param>
        public E010_010_ShitaMitsumoriFunc(E010_010_InputMitsumori win)
        {
            // The window is read again on every CanExecute and Execute call, so ActivePanel is
            // looked up fresh each time rather than captured here.
            this.Win = win;
        }

        /// <summary>
        /// CanExecuteChanged
        /// </summary>
		public event EventHandler CanExecuteChanged
        {
            // Hooking RequerySuggested lets WPF re-run CanExecute on its own after input and focus
            // changes, so this class never raises the event itself.
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行可能か
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // A null parameter disables the command; a non-null value that is not a
            // SHITA_MITSUMORI_FUNC would throw at the cast below.
            if (parameter == null)
            {
                return false;
            }

            SHITA_MITSUMORI_FUNC func = (SHITA_MITSUMORI_FUNC)parameter;

            // With no active panel there is nothing to act on, and Execute does not check for
            // null, so refusing here protects it.
            E010_MitsumoriPanel panel = this.Win.ActivePanel;

            if (panel == null)
            {
                return false;
            }

            if (!panel.IsEnabled)
            {
                return false;
            }

            //Processingチェック
            if (panel.DataKbn == DATA_KBN.MEISAI && panel.IsAsyncReadProcessing())
            {
                // Only detail (MEISAI) data is blocked while its asynchronous read is still
                // running; other data kinds skip this wait.
                return false;
            }

            // Editing is refused when the panel is read-only or while its tree is changing, so
            // panel data is not altered mid-update.
            if (!panel.CanEdit || panel.IsTreeChanging)
            {
                return false;
            }

            //処理ごとに制約
            switch (func)
            {
                // Vendor registration and clearing work on the selected cell, so they need one and
                // are not offered for UCHIWAKE data.
                case SHITA_MITSUMORI_FUNC.GYOSHA_REGIST:
                case SHITA_MITSUMORI_FUNC.GYOSHA_CLEAR:
                    if (panel.DataKbn == DATA_KBN.UCHIWAKE)
                    {
                        return false;
                    }

                    if (panel.ShitaSpread.ActiveCell == null)
                    {
                        return false;
                    }

                    break;

                // File import needs no selection; only the UCHIWAKE data kind is excluded.
                case SHITA_MITSUMORI_FUNC.FILE_INPUT:
                    if (panel.DataKbn == DATA_KBN.UCHIWAKE)
                    {
                        return false;
                    }
                    break;

                case SHITA_MITSUMORI_FUNC.RATE_CHANGE:
                case SHITA_MITSUMORI_FUNC.GYOSHA_SAIYO:
                case SHITA_MITSUMORI_FUNC.GYOSHA_SAIYO_CANCEL:
                    if (panel.DataKbn == DATA_KBN.UCHIWAKE)
                    {
                        return false;
                    }

                    // The row count is checked before the active cell, so an empty sheet is
                    // refused even if a cell reference remains set.
                    if (panel.ShitaSpread.Rows.Count == 0)
                    {
                        return false;
                    }

                    if (panel.ShitaSpread.ActiveCell == null)
                    {
                        return false;
                    }

                    break;

                case SHITA_MITSUMORI_FUNC.SPREAD_DEFAULT_WIDTH_SHITAMITSUMORI:
                    if (panel.DataKbn == DATA_KBN.UCHIWAKE)
                    {
                        return false;
                    }

                    break;
            }

            // Functions with no case above (for example IRAI_OUTPUT or GYOSHA_SEARCH) are allowed
            // once the shared checks pass.
            return true;
        }

        /// <summary>
        /// 実行する
        /// </summary>
        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            bool flg;

            // Undo state is reset before any branch runs, including a confirmation that the user
            // then cancels.
            this.Win.ActivePanel.InitUndo();

            SHITA_MITSUMORI_FUNC func = (SHITA_MITSUMORI_FUNC)parameter;

            switch (func)
            {
                case SHITA_MITSUMORI_FUNC.GYOSHA_REGIST:
                    // スプレッドにフォーカスを当てる
                    await this.Win.ActivePanel.GyoshaRegistAsync();
                    // Only when the application option code equals ACR_ON is the spreadsheet
                    // cursor moved back to its initial position after the operation; the same
                    // check follows clearing and file import.
                    if (K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ACR_ON == ((App)Application.Current).OptionCode)
                    {
                        this.Win.ActivePanel.shitaSpreadInitCarsolPotison();
                    }
                    break;

                case SHITA_MITSUMORI_FUNC.GYOSHA_CLEAR:
                    // スプレッドにフォーカスを当てる
                    await this.Win.ActivePanel.GyoshaClear();
                    if (K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ACR_ON == ((App)Application.Current).OptionCode)
                    {
                        this.Win.ActivePanel.shitaSpreadInitCarsolPotison();
                    }
                    break;

                case SHITA_MITSUMORI_FUNC.GYOSHA_SAIYO:
                    await this.Win.ActivePanel.GyoshaSaiyo();
                    break;

                case SHITA_MITSUMORI_FUNC.GYOSHA_SAIYO_CANCEL:
                    await this.Win.ActivePanel.GyoshaSaiyoCancel();
                    break;

                case SHITA_MITSUMORI_FUNC.RATE_CHANGE:
                    this.Win.ActivePanel.ShitaMitsumoriRateChange();
                    break;

                case SHITA_MITSUMORI_FUNC.FILE_INPUT:
                    // The panel's current HikakuMototeiKbn from ShitaMitControl is passed in, so
                    // the import uses whatever that setting holds at the moment of execution.
                    await this.Win.ActivePanel.ShitaMitsumoriFileTorikomiAsync(this.Win.ActivePanel.ShitaMitControl.HikakuMototeiKbn);
                    if (K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ACR_ON == ((App)Application.Current).OptionCode)
                    {
                        this.Win.ActivePanel.shitaSpreadInitCarsolPotison();
                    }
                    break;

                case SHITA_MITSUMORI_FUNC.IRAI_OUTPUT:
                    await this.Win.ActivePanel.ShitaMitsumoriFileTeikyoAsync();
                    break;

                case SHITA_MITSUMORI_FUNC.HIKAKU_OUTPUT:
                    await this.Win.ActivePanel.ShitaMitsumoriHikakuOutputAsync();
                    break;

                case SHITA_MITSUMORI_FUNC.GYOSHA_TAISHO:
                    // The awaited result is cast to bool: true shows the IE010_075 information
                    // message, false shows the EE010_017 error message.
                    flg = (bool)await this.Win.ActivePanel.GyoshaTahishoAsync();
                    if (flg)
                    {
                        MessageBox.Show(this.Win, K_ESCOMPASS_CLIENT.Resource.Message.IE010_075, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        MessageBox.Show(this.Win, K_ESCOMPASS_CLIENT.Resource.Message.EE010_017, K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    break;

                case SHITA_MITSUMORI_FUNC.GYOSHA_SEARCH:
                    flg = (bool)await this.Win.ActivePanel.GyoshaSearchAsync();
                    break;

                case SHITA_MITSUMORI_FUNC.SPREAD_DEFAULT_WIDTH_SHITAMITSUMORI:
                    // Cancel is the dialog's default result, so column widths are reset only after
                    // an explicit OK.
                    MessageBoxResult mr = MessageBox.Show(this.Win, K_ESCOMPASS_CLIENT.Resource.Message.QE010_024, K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                    if (mr == MessageBoxResult.OK)
                    {
                        this.Win.ActivePanel.DefaultWidthShitamitsumori();
                    }
                    break;

                case SHITA_MITSUMORI_FUNC.KAKERITSU_HENSHU:
                    this.Win.ActivePanel.ExecKakeritsuHenshuAsync();
                    break;

                case SHITA_MITSUMORI_FUNC.SATEI_HIKAKU:
                    // The flag is flipped before Flt_shitamirettsuhaba is called, so that call
                    // sees the new value; executing twice restores the original state.
                    this.Win.ActivePanel.Sateiretsu_Flg = !this.Win.ActivePanel.Sateiretsu_Flg;
                    this.Win.ActivePanel.Flt_shitamirettsuhaba();
                    break;

                case SHITA_MITSUMORI_FUNC.GYOSHA_HIKAKU:
                    await this.Win.ActivePanel.ChangeShitaMitsumoriAsync();
                    break;
            }
        }
    }
}
