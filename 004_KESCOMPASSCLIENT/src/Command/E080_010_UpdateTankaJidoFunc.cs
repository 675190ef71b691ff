/*
 * A WPF command dispatches an UpdateTankaJidoFunc argument for the function buttons against the
 * input window's active panel. COPY, CUT, PASTE and CLEAR are routed through spreadEditFunc to
 * UpdateTnJidoSpread, and the checkbox values go to UpdateTankaJidoModel. Both SHOW_DIG values
 * call one shared model method, and RETURN calls ChangeFuncUpdateTankaJidoAsync on the panel.
 * CanExecute always returns true, so, unlike the simulation commands, nothing disables the buttons
 * when no panel is active.
 */
using static K_ESCOMPASS_CLIENT.Model.E080_UpdateTankaJido;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 機能ボタン
    /// </summary>
    class E080_010_UpdateTankaJidoFunc : ICommand
    {
        private E010_010_InputMitsumori _win;

        public E080_010_UpdateTankaJidoFunc(E010_010_InputMitsumori win)
        {
            _win = win;
        }

        /// <summary>
        /// Always true, so callers must only invoke Execute while ActivePanel is set, because every
        /// branch dereferences it.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Declared async void because ICommand.Execute returns nothing. A null parameter is
        /// ignored, and unboxing needs a boxed UpdateTankaJidoFunc or a value of its underlying
        /// type.
        /// </summary>
        public async void Execute(object parameter)
        {
            if (parameter != null)
            {
                UpdateTankaJidoFunc func = (UpdateTankaJidoFunc)parameter;
                switch (func)
                {
                    case UpdateTankaJidoFunc.COPY:
                    case UpdateTankaJidoFunc.CUT:
                    case UpdateTankaJidoFunc.PASTE:
                    case UpdateTankaJidoFunc.CLEAR:

                        // The four clipboard values share one helper, so each of them ends with
                        // the same BeginEdit and CommitCellEdit pair.
                        this.spreadEditFunc(func);
                        break;

                    case UpdateTankaJidoFunc.CHECK: //自動選択
                        this._win.ActivePanel.UpdateTankaJidoModel.SpreadSelectRangesChecked();
                        break;

                    case UpdateTankaJidoFunc.UNCHECK://自動選択解除
                        this._win.ActivePanel.UpdateTankaJidoModel.SpreadSelectRangesUnChecked();
                        break;

                    case UpdateTankaJidoFunc.ALL_CHECK://全自動選択
                        this._win.ActivePanel.UpdateTankaJidoModel.SetAllCellCheckBoxCheckForIsSelect();
                        break;

                    case UpdateTankaJidoFunc.ALL_UNCHECK://全自動選択解除
                        this._win.ActivePanel.UpdateTankaJidoModel.SetAllCellCheckBoxUnCheckForIsSelect();
                        break;

                    case UpdateTankaJidoFunc.SHOW_DIG_DISPLAY:
                        // 表示条件設定画面へ
                        if (await this._win.ActivePanel.UpdateTankaJidoModel.ShowTankaMstJidoSetJokenWindow(func))
                        {
                        }
                        break;

                    case UpdateTankaJidoFunc.SHOW_DIG_EXECUTE:
                        //調整を開始設定画面へ
                        if (await this._win.ActivePanel.UpdateTankaJidoModel.ShowTankaMstJidoSetJokenWindow(func))
                        {
                        }
                        break;

                    case UpdateTankaJidoFunc.RETURN:
                        // RETURN is the only value handled by the panel itself rather than by its
                        // UpdateTankaJidoModel or the spread.
                        await this._win.ActivePanel.ChangeFuncUpdateTankaJidoAsync();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// スプレッドの編集コマンドを呼び出す
        /// </summary>
        /// <param name="func"></param>
        private void spreadEditFunc(UpdateTankaJidoFunc func)
        {
            // Mirrors E070_000_SimulationSpreadEdit, but on UpdateTnJidoSpread. The func value
            // itself is forwarded as the edit command parameter, and PASTE goes through the
            // panel's paste helper instead of a spread command.
            switch (func)
            {
                case UpdateTankaJidoFunc.COPY:
                    this._win.ActivePanel.UpdateTnJidoSpread.EditCommands.Copy.Execute(func);
                    break;
                case UpdateTankaJidoFunc.CLEAR:
                    this._win.ActivePanel.UpdateTnJidoSpread.EditCommands.Clear.Execute(func);
                    break;
                case UpdateTankaJidoFunc.CUT:
                    this._win.ActivePanel.UpdateTnJidoSpread.EditCommands.Cut.Execute(func);
                    break;
                case UpdateTankaJidoFunc.PASTE:
                    this._win.ActivePanel.SpreadClipboradPasteSelectRange(this._win.ActivePanel.UpdateTnJidoSpread);
                    break;
                default:
                    break;
            }

            // Runs for every value passed in, including unmatched ones, and issues BeginEdit and
            // then CommitCellEdit on UpdateTnJidoSpread, in that order.
            this._win.ActivePanel.UpdateTnJidoSpread.EditCommands.BeginEdit.Execute(func);
            this._win.ActivePanel.UpdateTnJidoSpread.EditCommands.CommitCellEdit.Execute(func);
        }
    }
}
