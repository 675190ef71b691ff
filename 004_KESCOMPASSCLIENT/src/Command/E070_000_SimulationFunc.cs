/*
 * A WPF command switches or re-sorts the simulation on an estimate panel according to a
 * SIMILATION_FUNC argument. It can be built from the input window or from the shiborikomi list
 * window, whose mitPanel.Win supplies the input window. The constructor used decides which checks
 * CanExecute applies and whether the SHIBORIKOMI branches have a list window to call. Most values
 * go to ActivePanel.ChangeSimulationAsync, the SHIBORIKOMI values go to the list window, and
 * CHECK_SURYO goes to the KamokuControl. Focus then returns to the panel's main spread.
 */
using System;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 金額分析モードと数量分析モードの切り替え
    /// </summary>
    class E070_000_SimulationFunc : ICommand
    {
        private E010_010_InputMitsumori _win;
        /// <summary>
        /// Set only by the second constructor, and null for input-window instances. That null
        /// switches CanExecute into its checking branch and leaves the SHIBORIKOMI cases of Execute
        /// without a target.
        /// </summary>
        private E015_020_ShiborikomiList _shiborikomiWin;

        public E070_000_SimulationFunc(E010_010_InputMitsumori win)
        {
            this._win = win;
        }

        public E070_000_SimulationFunc(E015_020_ShiborikomiList shiborikomiWin)
        {
            this._shiborikomiWin = shiborikomiWin;
            this._win = shiborikomiWin.mitPanel.Win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Checks apply only to input-window instances. A list-window instance, or one built
            // with a null window, is always enabled.
            if (this._win != null && this._shiborikomiWin == null)
            {
                if (this._win.ActivePanel == null)
                {
                    return false;
                }

                if (parameter != null)
                {
                    E010_MitsumoriCommon.SIMILATION_FUNC func = (E010_MitsumoriCommon.SIMILATION_FUNC)parameter;

                    // GROUP is refused when MeisaiKaisoKbn is 1 or 2, before the edit check below
                    // gets a chance to allow it.
                    if (func == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP &&
                        (this._win.ActivePanel.MeisaiKaisoKbn == 1 || this._win.ActivePanel.MeisaiKaisoKbn == 2))
                    { 
                        //見積明細は二階層以上で並び替えしない
                        return false;
                    }
                }

                // In the steps that remain, an enabled and editable panel is the only way to reach
                // true. The empty-ShitaSpread test and the fall-through both end in false; for
                // example, a read-only panel with 10 rows still returns false.
                if (this._win.ActivePanel.IsEnabled && this._win.ActivePanel.CanEdit)
                {
                    return true;
                }

                if (this._win.ActivePanel.ShitaSpread.Rows.Count == 0)
                {
                    return false;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Declared async void so it can satisfy ICommand.Execute while awaiting panel work. An
        /// exception thrown after an await is raised on the UI synchronization context rather than
        /// returned to the caller. A null parameter does nothing.
        /// </summary>
        public async void Execute(object parameter)
        {
            if (parameter != null)
            {
                // Unboxing needs a boxed SIMILATION_FUNC or a value of its underlying type; any
                // other type throws InvalidCastException.
                E010_MitsumoriCommon.SIMILATION_FUNC simFunc = (E010_MitsumoriCommon.SIMILATION_FUNC)parameter;
                switch (simFunc)
                {
                    case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
                        //単価昇順・降順
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc) == true)
                        {
                        }
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
                        //数量昇順・降順
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc) == true)
                        {
                        }
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU:
                        //総額昇順・降順
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc) == true)
                        {
                        }
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.GROUP:
                        //工事グルーピング
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc))
                        {
                        }
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        //絞り込み(別ウィンドウで)
                        await this._shiborikomiWin.updateListAndSim(simFunc);
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                        //絞り込み(別ウィンドウで)
                        await this._shiborikomiWin.updateListAndSim(simFunc);
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:
                        //科目別
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc) == true)
                        {
                        }
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU:
                        //科目別
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc) == true)
                        {
                        }
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.CHECK_SURYO:
                        // This branch runs synchronously and calls the KamokuControl with the
                        // SURYO kind instead of ChangeSimulationAsync.
                        this._win.ActivePanel.KamokuControl.ShowTankaSuryoCheck(E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO);
                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.NONE:
                        //デフォルト
                        if (await this._win.ActivePanel.ChangeSimulationAsync(simFunc) == true)
                        {
                        }
                        break;
                    default:
                        break;
                }
                // Runs once the selected branch finishes, including awaited branches and unmatched
                // values, so focus moves back to Spread only after the change completes.
                this._win.ActivePanel.Spread.Focus();
            }
        }
    }


}
