/*
 * Implements a WPF command that either inserts the row selected in the WinBuzaiSelect picker into
 * the active panel or, in HIDE overwrite mode or when given a parameter, deletes through the
 * picker or runs the window's Haijo step. CanExecute and Execute repeat the same check that the
 * picker exists, is visible, is not minimized and has a selected row.
 */
using System;
using System.Windows.Input;
using System.Windows;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_BuzaiUpdate : ICommand
    {
        public View.E010_010_InputMitsumori Win { get; set; }

        public E010_010_BuzaiUpdate(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// Forwarding to RequerySuggested lets WPF re-run CanExecute on its own input and focus
        /// events, so picker visibility and selection are rechecked without raising the event here.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }
            if (!this.Win.ActivePanel.IsEnabled ||
                !this.Win.ActivePanel.CanEdit ||
                this.Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }
            // 部材追加オフ
            if (this.Win.ActivePanel.IsBuzaiInsertMode == 1)
            {
                return false;
            }
            // HIDE mode or any non-null parameter enables the command without the picker check;
            // Execute then takes its delete/hide branch instead of plain insertion.
            if ((this.Win.MitViewModel.SelectedUwagakiMode == (int)Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.HIDE) || (parameter != null))
            {
                return true;
            }
            // Otherwise the picker must be open and usable, so a minimized picker returns false
            // even with a row selected.
            if (Win.ActivePanel.WinBuzaiSelect != null)
            {
                // 部材選択ウィンドウ表示状態
                if (Win.ActivePanel.WinBuzaiSelect.IsVisible && Win.ActivePanel.WinBuzaiSelect.WindowState != WindowState.Minimized)
                {
                    // 選択行あり
                    if (Win.ActivePanel.WinBuzaiSelect.SelectedItem != null)
                    {
                        return true;
                    }
                }    
            }
            return false;
        }

        /// <summary>
        /// Undo information is reset on every call, including paths that end without changing
        /// anything.
        /// </summary>
        public void Execute(object parameter)
        {
            // 取り消し情報を初期化
            this.Win.ActivePanel.InitUndo();
            // 見積非表示&&見積一行挿入/削除から実行されたか
            this.Win.ActivePanel.fromContextHideMitsumori = parameter != null;
            // This is the plain insertion path, used only without a parameter and outside HIDE;
            // InsertDetailData(false) inserts, while the branch below passes true to delete.
            if ((this.Win.MitViewModel.SelectedUwagakiMode != (int)Model.E010_MitsumoriCommon.BUZAI_UWAGAKI_KBN.HIDE) && !this.Win.ActivePanel.fromContextHideMitsumori)
            {
                if (Win.ActivePanel.WinBuzaiSelect != null)
                {
                    // 部材選択ウィンドウ表示状態
                    if (Win.ActivePanel.WinBuzaiSelect.IsVisible && Win.ActivePanel.WinBuzaiSelect.WindowState != WindowState.Minimized)
                    {
                        // 選択行あり
                        if (Win.ActivePanel.WinBuzaiSelect.SelectedItem != null)
                        {
                            // 行挿入
                            Win.ActivePanel.WinBuzaiSelect.InsertDetailData(false);
                        }
                    }
                }
                // Returning here keeps the hide/delete logic below from running after an
                // insertion; below, IsBuzaiInsertMode 0 is INSERT_MODE.ON as set by
                // E010_010_BuzaiUwagakiMode, and any other value does nothing.
                return;
            }

            // 部材追加オン
            if (this.Win.MitViewModel.IsBuzaiInsertMode == 0)
            {
                // 部材選択ウィンドウ表示状態
                if (Win.ActivePanel.WinBuzaiSelect != null &&
                    Win.ActivePanel.WinBuzaiSelect.IsVisible && Win.ActivePanel.WinBuzaiSelect.WindowState != WindowState.Minimized)
                {
                    // 選択行あり
                    if (Win.ActivePanel.WinBuzaiSelect.SelectedItem != null)
                    {
                        // 行削除
                        Win.ActivePanel.WinBuzaiSelect.InsertDetailData(true);
                    }
                    else
                    {
                        // 削除かつ行未選択→見積き非表示処理を行う
                        Win.Haijo(true);
                        // The flag is cleared after Haijo on both hide paths, but after
                        // InsertDetailData(true) it keeps the value set at the top.
                        Win.ActivePanel.fromContextHideMitsumori = false;
                    }
                }            
                else
                {
                    // 見積非表示
                    Win.Haijo(true);
                    Win.ActivePanel.fromContextHideMitsumori = false;
                }
            }
        }
    }
}
