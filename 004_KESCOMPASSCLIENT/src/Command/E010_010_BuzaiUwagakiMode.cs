/*
 * Switches the estimate window among the MANUAL, HIDE, OFF and AUTO overwrite modes. Execute first
 * restores a saved update mode when leaving HIDE. Then, for each mode, it calls
 * setMitViewProperties to write the insert mode, the IsHaijo flag and the status-bar caption, and
 * calls clickUwagakiSetei to turn IsBuzaiUpdateMode into five radio flags on both the view model
 * and the active panel. Apart from Win, the private previousUpdateMode field is the only state
 * kept between calls: HIDE stores the current update mode there and sets the mode to -1, and the
 * next non-HIDE call puts it back.
 */
using System;
using System.Windows.Input;
using System.Windows;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 部材上書きモード
    /// </summary>
    public class E010_010_BuzaiUwagakiMode : ICommand
    {
        /// <summary>
        /// Holds the update mode saved on entering HIDE; it starts at 0, so if -1 is found before
        /// any HIDE call has saved a value, 0 is restored.
        /// </summary>
        private int previousUpdateMode;

        public View.E010_010_InputMitsumori Win { get; set; }

        public E010_010_BuzaiUwagakiMode(View.E010_010_InputMitsumori win)
        { 
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Requires an editable active panel; a UCHIWAKE panel whose spreadMeisho grid is not yet
        /// visible is also rejected, while other data kinds pass whatever that grid's state.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            var panel = this.Win.ActivePanel; 
            if (panel == null)
            { 
                return false; 
            } 
            if (!panel.CanEdit)
            { 
                return false; 
            }
            // 内訳をまだ表示していない場合（非アクティブな見積）は処理しない
            if (!panel.spreadMeisho.IsVisible)
            {
                if (panel.DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    return false; 
                }
            }
            return true;
        }

        /// <summary>
        /// 部材上書きモードのコマンド前処理
        /// </summary>
        public void Execute(object parameter)
        {
            // A null parameter throws on this unboxing cast, and CanExecute does not check the
            // parameter, so callers must always pass a BUZAI_UWAGAKI_KBN value.
            Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN mode = (Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN)parameter;
            // 前回保存した「部材追加(オン・オフ)情報」を取得
            if (mode != Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.HIDE && this.Win.MitViewModel.IsBuzaiUpdateMode == -1 ) 
            {
                // For example, choosing AUTO after HIDE saved 2 finds -1 here and restores 2, so
                // clickUwagakiSetei below sets IsBuzaiUpdate3.
                this.Win.MitViewModel.IsBuzaiUpdateMode = previousUpdateMode;
            }
            // The panel receives the view model's SelectedUwagakiMode before the switch and again
            // after it; this method never derives that value from mode itself.
            this.Win.ActivePanel.SelectedUwagakiMode = this.Win.MitViewModel.SelectedUwagakiMode;

            switch (mode)
            {
                // 手入力モード
                case Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.MANUAL:
                    setMitViewProperties((int)INSERT_MODE.ON, false, Visibility.Visible, this.Win.MitViewModel.BtnUpdateManual);
                    // ラジオボタンクリック処理
                    this.clickUwagakiSetei();
                    break;
                case Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.HIDE:
                    // HIDE keeps inserting on (0) and is the only case that sets IsHaijo to true.
                    setMitViewProperties((int)INSERT_MODE.ON, true, Visibility.Visible, this.Win.MitViewModel.BtnUpdateHide);
                    // UI変換前のモード１を保存しておく
                    this.Win.MitViewModel.IsBuzaiUpdate1 = false;
                    //一時的に保持するのは１～４
                    if (this.Win.MitViewModel.IsBuzaiUpdateMode != -1)
                    {
                        // The guard keeps a repeated HIDE from overwriting the saved mode with -1,
                        // which would lose the value to restore.
                        this.previousUpdateMode = this.Win.MitViewModel.IsBuzaiUpdateMode;
                    }
                    this.Win.ActivePanel.IsBuzaiUpdateMode = -1;
                    // With -1 set, clickUwagakiSetei falls to its last branch and clears all five
                    // IsBuzaiUpdate flags.
                    this.Win.MitViewModel.IsBuzaiUpdateMode = -1;
                    // ラジオボタンクリック処理
                    this.clickUwagakiSetei();
                    // WinBuzaiSelect is only notified when the picker has been opened, in both
                    // HIDE and AUTO.
                    if (this.Win.ActivePanel.WinBuzaiSelect != null)
                        this.Win.ActivePanel.WinBuzaiSelect.ChangeBuzaiUwagakiKbn();
                    break;
                case Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.OFF:
                    // OFF is the only case that writes INSERT_MODE.OFF (1), and that value makes
                    // E010_010_BuzaiUpdate.CanExecute return false for the active panel.
                    setMitViewProperties((int)INSERT_MODE.OFF, false, Visibility.Collapsed, this.Win.MitViewModel.BtnUpdateOff);
                    // ラジオボタンクリック処理
                    this.clickUwagakiSetei();
                    break;
                case Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.AUTO:
                    setMitViewProperties((int)INSERT_MODE.ON, false, Visibility.Visible, this.Win.MitViewModel.BtnUpdateAuto);
                    // ラジオボタンクリック処理
                    this.clickUwagakiSetei();
                    // 有効/無効状態の切り替え処理
                    if (this.Win.ActivePanel.WinBuzaiSelect != null)
                        this.Win.ActivePanel.WinBuzaiSelect.ChangeBuzaiUwagakiKbn();
                    break;
            }
            this.Win.ActivePanel.IsBuzaiUpdateMode = this.Win.MitViewModel.IsBuzaiInsertMode;
            this.Win.ActivePanel.SelectedUwagakiMode = this.Win.MitViewModel.SelectedUwagakiMode;
            // SetStatusUwagaki runs last, after both panel properties are synced; an enum value
            // matched by no case skips the switch but still reaches these lines.
            this.Win.SetStatusUwagaki();
        }

        /// <summary>
        /// 上書きモード設定(表示切替に利用)
        /// </summary>
        private void clickUwagakiSetei()
        {
            // Maps IsBuzaiUpdateMode to one radio flag, from 0 to IsBuzaiUpdate1 up to 4 to
            // IsBuzaiUpdate5, and writes the same pattern to the view model and the active panel
            // so they stay in step; for example, 3 sets IsBuzaiUpdate4 and clears the other four.
            if (this.Win.MitViewModel.IsBuzaiUpdateMode == 0)
            {
                this.Win.MitViewModel.IsBuzaiUpdate1 = true;
                this.Win.MitViewModel.IsBuzaiUpdate2 = false;
                this.Win.MitViewModel.IsBuzaiUpdate3 = false;
                this.Win.MitViewModel.IsBuzaiUpdate4 = false;
                this.Win.MitViewModel.IsBuzaiUpdate5 = false;

                this.Win.ActivePanel.IsBuzaiUpdate1 = true;
                this.Win.ActivePanel.IsBuzaiUpdate2 = false;
                this.Win.ActivePanel.IsBuzaiUpdate3 = false;
                this.Win.ActivePanel.IsBuzaiUpdate4 = false;
                this.Win.ActivePanel.IsBuzaiUpdate5 = false;
            }
            else if (this.Win.MitViewModel.IsBuzaiUpdateMode == 1)
            {
                this.Win.MitViewModel.IsBuzaiUpdate2 = true;
                this.Win.MitViewModel.IsBuzaiUpdate1 = false;
                this.Win.MitViewModel.IsBuzaiUpdate3 = false;
                this.Win.MitViewModel.IsBuzaiUpdate4 = false;
                this.Win.MitViewModel.IsBuzaiUpdate5 = false;

                this.Win.ActivePanel.IsBuzaiUpdate2 = true;
                this.Win.ActivePanel.IsBuzaiUpdate1 = false;
                this.Win.ActivePanel.IsBuzaiUpdate3 = false;
                this.Win.ActivePanel.IsBuzaiUpdate4 = false;
                this.Win.ActivePanel.IsBuzaiUpdate5 = false;
            }
            else if (this.Win.MitViewModel.IsBuzaiUpdateMode == 2)
            {
                this.Win.MitViewModel.IsBuzaiUpdate3 = true;
                this.Win.MitViewModel.IsBuzaiUpdate1 = false;
                this.Win.MitViewModel.IsBuzaiUpdate2 = false;
                this.Win.MitViewModel.IsBuzaiUpdate4 = false;
                this.Win.MitViewModel.IsBuzaiUpdate5 = false;

                this.Win.ActivePanel.IsBuzaiUpdate3 = true;
                this.Win.ActivePanel.IsBuzaiUpdate1 = false;
                this.Win.ActivePanel.IsBuzaiUpdate2 = false;
                this.Win.ActivePanel.IsBuzaiUpdate4 = false;
                this.Win.ActivePanel.IsBuzaiUpdate5 = false;
            }
            else if (this.Win.MitViewModel.IsBuzaiUpdateMode == 3)
            {
                this.Win.MitViewModel.IsBuzaiUpdate4 = true;
                this.Win.MitViewModel.IsBuzaiUpdate1 = false;
                this.Win.MitViewModel.IsBuzaiUpdate3 = false;
                this.Win.MitViewModel.IsBuzaiUpdate2 = false;
                this.Win.MitViewModel.IsBuzaiUpdate5 = false;

                this.Win.ActivePanel.IsBuzaiUpdate4 = true;
                this.Win.ActivePanel.IsBuzaiUpdate1 = false;
                this.Win.ActivePanel.IsBuzaiUpdate3 = false;
                this.Win.ActivePanel.IsBuzaiUpdate2 = false;
                this.Win.ActivePanel.IsBuzaiUpdate5 = false;
            }
            else if (this.Win.MitViewModel.IsBuzaiUpdateMode == 4)
            {
                this.Win.MitViewModel.IsBuzaiUpdate5 = true;
                this.Win.MitViewModel.IsBuzaiUpdate1 = false;
                this.Win.MitViewModel.IsBuzaiUpdate3 = false;
                this.Win.MitViewModel.IsBuzaiUpdate4 = false;
                this.Win.MitViewModel.IsBuzaiUpdate2 = false;

                this.Win.ActivePanel.IsBuzaiUpdate5 = true;
                this.Win.ActivePanel.IsBuzaiUpdate1 = false;
                this.Win.ActivePanel.IsBuzaiUpdate3 = false;
                this.Win.ActivePanel.IsBuzaiUpdate4 = false;
                this.Win.ActivePanel.IsBuzaiUpdate2 = false;
            }
            else
            {
                // Any other value, such as the -1 written for HIDE, leaves all five flags false on
                // both objects.
                this.Win.MitViewModel.IsBuzaiUpdate5 = false;
                this.Win.MitViewModel.IsBuzaiUpdate1 = false;
                this.Win.MitViewModel.IsBuzaiUpdate3 = false;
                this.Win.MitViewModel.IsBuzaiUpdate4 = false;
                this.Win.MitViewModel.IsBuzaiUpdate2 = false;

                this.Win.ActivePanel.IsBuzaiUpdate5 = false;
                this.Win.ActivePanel.IsBuzaiUpdate1 = false;
                this.Win.ActivePanel.IsBuzaiUpdate3 = false;
                this.Win.ActivePanel.IsBuzaiUpdate4 = false;
                this.Win.ActivePanel.IsBuzaiUpdate2 = false;
            }
        }

        /// <summary>
        /// コマンド設定処理
        /// </summary>
        /// <param name="buzaiInsertMode">IsBuzaiInsertMode</param>
        /// <param name="isHaijo">非表示の表示制御フラグ</param>
        /// <param name="statusBarVisible">StatusBarの表示制御</param>
        /// <param name="btnCaption">状態表示ボタンの表示文字列</param> 
        private void setMitViewProperties(int buzaiInsertMode, bool isHaijo, Visibility statusBarVisible, string btnCaption)
        {
            // Insert mode goes to both the view model and the panel because E010_010_BuzaiUpdate
            // reads the panel copy in CanExecute and the view-model copy in Execute.
            this.Win.MitViewModel.IsBuzaiInsertMode = buzaiInsertMode;
            this.Win.ActivePanel.IsBuzaiInsertMode = buzaiInsertMode;
            this.Win.MitViewModel.IsHaijo = isHaijo;
            // ステータスバー
            this.Win.MitViewModel.BtnBuzaiInsertOnOff = btnCaption;
        }

        /// <summary>
        /// The members take the default values ON = 0 and OFF = 1, which are the integers stored in
        /// IsBuzaiInsertMode.
        /// </summary>
        enum INSERT_MODE
        {
            ON,
            OFF,
        }
    }
}
