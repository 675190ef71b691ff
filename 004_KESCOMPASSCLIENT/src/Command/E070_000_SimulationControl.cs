/*
 * Two WPF commands let bound buttons or menus act on the simulation spread of the input window's
 * active panel. E070_000_SimulationSpreadRow maps each row-selection command type onto one of four
 * panel methods and passes a TARGET_ROW value as an int. E070_000_SimulationSpreadEdit maps copy,
 * cut, paste, clear and delete onto the spread's edit commands or onto panel helpers. Both read
 * _win.ActivePanel on every call, so they act on whichever panel is active at that moment. Both
 * report themselves unavailable while no panel is active.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;


namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// チェックボックス自動選択
    /// </summary>
    class E070_000_SimulationSpreadRow : ICommand
    {
        private E010_010_InputMitsumori _win;
        /// <summary>
        /// Fallback type used when Execute gets a null parameter. This class has no constructor
        /// that sets it, so it stays NONE, and a null parameter falls to the default branch and
        /// does nothing.
        /// </summary>
        private COMMAND_TYPE _commandType;

        /// <summary>
        /// 行選択コマンドタイプ
        /// </summary>
        public enum COMMAND_TYPE
        {
            NONE,                   //未定義
            CHECK,                  //自動選択
            UNCHECK,                //自動選択解除
            ALL_CHECK,              //全自動選択
            ALL_UNCHECK,            //全自動選択解除
            CHECK_TANKA_KOTEI,      //自動選択
            UNCHECK_TANKA_KOTEI,    //自動選択解除
            ALL_CHECK_TANKA_KOTEI,  //全自動選択
            ALL_UNCHECK_TANKA_KOTEI,//全自動選択解除
        }

        /// <summary>
        /// 行選択の対象行
        /// </summary>
        public enum TARGET_ROW
        {
            SELECT,                 //削除
            TANKA_KOTEI,            //単価一括反映
        }


        /// <summary>
        /// Keeps only the window reference; every later call goes through _win.ActivePanel, so win
        /// must not be null.
        /// </summary>
        public E070_000_SimulationSpreadRow(E010_010_InputMitsumori win)
        {
            _win = win;
            _commandType = COMMAND_TYPE.NONE;
        }

        /// <summary>
        /// Returning false whenever no panel is active keeps bound controls disabled while every
        /// Execute branch would dereference a null ActivePanel.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (this._win.ActivePanel == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Forwarding to CommandManager.RequerySuggested makes WPF re-run CanExecute on its own
        /// input and focus events. Enablement therefore follows ActivePanel changes without this
        /// class raising the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            COMMAND_TYPE type;

            if (parameter != null)
            {
                // Unboxes the argument. A boxed COMMAND_TYPE or int works, and an int outside the
                // enum lands in default. Any other type, such as a string, throws
                // InvalidCastException.
                type = (COMMAND_TYPE)parameter;
            }
            else
            {
                type = _commandType;
            }

            switch (type)
            {
                case COMMAND_TYPE.ALL_CHECK:
                    // The same four panel methods serve both target groups. TARGET_ROW is cast to
                    // int, so SELECT arrives as 0 and TANKA_KOTEI as 1; for example,
                    // ALL_CHECK_TANKA_KOTEI becomes SetAllCellCheckBoxCheckForIsSelect(1).
                    _win.ActivePanel.SetAllCellCheckBoxCheckForIsSelect((int)TARGET_ROW.SELECT);
                    break;
                case COMMAND_TYPE.ALL_UNCHECK:
                    _win.ActivePanel.SetAllCellCheckBoxUnCheckForIsSelect((int)TARGET_ROW.SELECT);
                    break;
                case COMMAND_TYPE.CHECK:
                    _win.ActivePanel.SimulationSpreadSelectRangesChecked((int)TARGET_ROW.SELECT);
                    break;
                case COMMAND_TYPE.UNCHECK:
                    _win.ActivePanel.SimulationSpreadSelectRangesUnChecked((int)TARGET_ROW.SELECT);
                    break;
                case COMMAND_TYPE.ALL_CHECK_TANKA_KOTEI:
                    _win.ActivePanel.SetAllCellCheckBoxCheckForIsSelect((int)TARGET_ROW.TANKA_KOTEI);
                    break;
                case COMMAND_TYPE.ALL_UNCHECK_TANKA_KOTEI:
                    _win.ActivePanel.SetAllCellCheckBoxUnCheckForIsSelect((int)TARGET_ROW.TANKA_KOTEI);
                    break;
                case COMMAND_TYPE.CHECK_TANKA_KOTEI:
                    _win.ActivePanel.SimulationSpreadSelectRangesChecked((int)TARGET_ROW.TANKA_KOTEI);
                    break;
                case COMMAND_TYPE.UNCHECK_TANKA_KOTEI:
                    _win.ActivePanel.SimulationSpreadSelectRangesUnChecked((int)TARGET_ROW.TANKA_KOTEI);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// スプレッド行コピー&貼り付け
    /// </summary>
    class E070_000_SimulationSpreadEdit : ICommand
    {
        private E010_010_InputMitsumori _win;
        private COMMAND_TYPE _commandType;

        /// <summary>
        /// 編集コマンドタイプ
        /// </summary>
        public enum COMMAND_TYPE
        {
            NONE,                   //未定義
            COPY,                   //コピー
            CUT,                    //切り取り
            PASTE,                  //貼り付け
            CLEAR,                  //クリア
            DELETE,                 //行削除
        }


        public E070_000_SimulationSpreadEdit(E010_010_InputMitsumori win)
        {
            _win = win;
            _commandType = COMMAND_TYPE.NONE;
        }

        /// <summary>
        /// Lets a binding fix the operation in advance so that Execute can be called with a null
        /// parameter. A non-null parameter still overrides cmdType.
        /// </summary>
        public E070_000_SimulationSpreadEdit(E010_010_InputMitsumori win, COMMAND_TYPE cmdType)
        {
            _win = win;
            _commandType = cmdType;
        }

        public bool CanExecute(object parameter)
        {
            if (this._win.ActivePanel == null)
            {
                return false;
            }
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            COMMAND_TYPE type;

            if (parameter != null)
            {
                type = (COMMAND_TYPE)parameter;
            }
            else
            {
                type = (COMMAND_TYPE)_commandType;
            }

            switch (type)
            {
                case COMMAND_TYPE.COPY:
                    // Copy, Clear and Cut go straight to the spread's own edit commands, and the
                    // original parameter is forwarded unchanged.
                    this._win.ActivePanel.SimulationSpread.EditCommands.Copy.Execute(parameter);
                    break;
                case COMMAND_TYPE.CLEAR:
                    this._win.ActivePanel.SimulationSpread.EditCommands.Clear.Execute(parameter);
                    break;
                case COMMAND_TYPE.CUT:
                    this._win.ActivePanel.SimulationSpread.EditCommands.Cut.Execute(parameter);
                    break;
                case COMMAND_TYPE.PASTE:
                    // Paste does not use a spread edit command; the panel's helper is handed the
                    // simulation spread instead.
                    this._win.ActivePanel.SpreadClipboradPasteSelectRange(this._win.ActivePanel.SimulationSpread);
                    break;
                case COMMAND_TYPE.DELETE:
                    // Row deletion is handled by the panel's SimulationControl rather than by the
                    // spread.
                    this._win.ActivePanel.SimulationControl.SimulationSpareadDeleteRow();
                    break;
                default:
                    break;
            }

            // These two calls run after every branch, including NONE and default. Even a request
            // that matches no case ends with BeginEdit followed by CommitCellEdit on the spread.
            this._win.ActivePanel.SimulationSpread.EditCommands.BeginEdit.Execute(parameter);
            this._win.ActivePanel.SimulationSpread.EditCommands.CommitCellEdit.Execute(parameter);
        }
    }
}
