/*
 * Saves the active panel. CanExecute's conditions depend on ShoriMode, and any mode not listed is
 * allowed. Execute dims the window for the duration of the work. If the detail-name grid
 * spreadMeisho is visible, it writes the detail data, clears the update flags and records a detail
 * undo snapshot; otherwise it overwrites the saved data and shows an error dialog when that
 * reports failure. The finally block always restores the screen and forces WPF to re-query every
 * command.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_Save : ICommand
    {
        #region プロパティ

        public View.E010_010_InputMitsumori Win { get; set; }
        #endregion

        #region イベント

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }
        #endregion

        #region メソッド

        public E010_010_Save(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可能か判定
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            View.E010_MitsumoriPanel panel = this.Win.ActivePanel;
            if (panel == null) return false;

            // NORMAL and SHITA_MITSUMORI require an editable panel whose tree is not changing.
            // KAMOKUBETSU requires the panel not to be read-only and its on-screen exclusive lock,
            // IsKamokuHaitaOn, to be on. Other modes only need a panel.
            switch (panel.ShoriMode)
            {
                case Model.E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                case Model.E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    if (!panel.IsEnabled) return false;
                    if (!panel.CanEdit || panel.IsTreeChanging) return false;
                    break;

                case Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    if (!panel.IsEnabled) return false;
                    if (panel.IsReadOnly) return false;
                    if (!panel.IsKamokuHaitaOn) return false; // 画面上で排他がOFFになっていたら終了
                    break;
            }

            return true;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            try
            {
                // The false state set here is paired with the true call in finally, so the screen
                // is restored even if a save step throws.
                this.Win.ChangeScreenStateOnHighLoadProc(false);

                // A visible spreadMeisho means the user is on the detail-name grid. The order
                // below matters: data is written, then the update flag is cleared, then the undo
                // snapshot is taken, and finally meisaiUndoRedo.UpdateFlg is reset to 0.
                if (this.Win.ActivePanel.spreadMeisho.IsVisible)
                {

                    
                    await this.Win.ActivePanel.WriteMeisaiDataAsync();

                    // 明細更新フラグをクリアする
                    this.Win.ActivePanel.clearMeisaiUpdateFlg();

                    // アンドゥ用
                    await this.Win.ActivePanel.addUndoRedoMeisaiSpread();

                    this.Win.ActivePanel.meisaiUndoRedo.UpdateFlg = 0;

                }
                else if (!await this.Win.ActivePanel.SaveByOverWrite())
                {
                    // SaveByOverWrite returning false is the only case that shows the save-error
                    // dialog.
                    MessageBox.Show(this.Win, Resource.Message.EZ999_006, Resource.Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }
            finally
            {
                this.Win.ChangeScreenStateOnHighLoadProc(true);

                // The save changes the panel's state, so every command's CanExecute is re-run
                // right away instead of waiting for the next input event.
                CommandManager.InvalidateRequerySuggested();
            }


        }
        #endregion
    }
}
