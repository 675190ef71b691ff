/*
 * Handles the ribbon clicks that open the remark master list and the unit price master list
 * windows held by the active estimate panel. Each handler raises a per-panel flag before its first
 * await, so a second click while the panel's initialization is still pending does nothing. It then
 * awaits that initialization and shows a load error if it reports false. Otherwise it brings an
 * already loaded window forward, or shows the window for the first time. The flag is cleared in
 * finally, so every exit, including the early returns, releases the guard.
 */
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {

        /// <summary>
        /// Opens the remark master list with the same single-instance guard.
        /// </summary>
        private async void TekiyoButtonClick(object sender, RoutedEventArgs e)
        {
            //摘要マスタ一覧画面を開く
            E010_MitsumoriPanel panel = this.ActivePanel;
            // The check and the set both run on the UI thread before the await, so no second click
            // can slip in between them.
            if (!panel.ShowingMstTekiyo)
            {
                try
                {
                    //見積パネルの画面表示フラグをON
                    panel.ShowingMstTekiyo = true;
                    // Awaited on every click; false means loading failed, and the window is
                    // neither shown nor reused.
                    if (!await panel.InitMstTekiyo)
                    {
                        //初期化失敗
                        MessageBox.Show(
                            this,
                            Message.EZ999_003,
                            Display.DLG_LOAD_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return;
                    }

                    // A loaded window is only brought forward, so the Enter binding and handler
                    // below are added only on the path that first shows the window, never a second
                    // time.
                    if (panel.WinMstTekiyo != null && panel.WinMstTekiyo.IsLoaded)
                    {
                        panel.WinMstTekiyo.Activate();
                        // Owner is set again on every reuse, so the list stays tied to this
                        // estimate window.
                        panel.WinMstTekiyo.Owner = this;

                        //インスタンスがあり、画面を開いている場合
                        if (panel.WinMstTekiyo.Visibility != Visibility.Visible)
                        {
                            panel.WinMstTekiyo.Visibility = Visibility.Visible;
                        }
                        if (panel.WinMstTekiyo.WindowState == WindowState.Minimized)
                        {
                            // Restores a minimized list; Activate alone would leave it minimized.
                            panel.WinMstTekiyo.WindowState = WindowState.Normal;
                        }
                        return;
                    }
                    //EnterKeyイベントハンドラを追加したInputBindingを作成
                    KeyGesture enterKeyGesture = new KeyGesture(Key.Return);
                    // Return on masterSpread is bound to a Z000_None command, and the window's own
                    // Enter handling is hooked to PreviewKeyDown, which runs before the input
                    // bindings are checked.
                    InputBinding enterKeyBinding
                        = new InputBinding(new Z000_None(), enterKeyGesture);
                    panel.WinMstTekiyo.masterSpread.InputBindings.Add(enterKeyBinding);
                    panel.WinMstTekiyo.masterSpread.PreviewKeyDown
                        += panel.WinMstTekiyo.masterSpread_PreviewKeyDown_Enter;

                    panel.WinMstTekiyo.Show();
                }
                finally
                {
                    // Runs after a failed load, after a reuse and after Show, so the next click is
                    // always accepted.
                    panel.ShowingMstTekiyo = false;
                }
            }
        }

        /// <summary>
        /// Opens the unit price master list with the same guard and reuse rules. It only shows the
        /// window.
        /// </summary>
        private async void TankaButtonClick(object sender, RoutedEventArgs e)
        {
            //単価
            E010_MitsumoriPanel panel = this.ActivePanel;
            if (!panel.ShowingMstTanka)
            {
                try
                {
                    panel.ShowingMstTanka = true;
                    // Follows the same flag, await and reuse steps as the remark list.
                    if (!await panel.InitMstTanka)
                    {
                        //初期化失敗
                        MessageBox.Show(
                            this,
                            Message.EZ999_003,
                            Display.DLG_LOAD_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return;
                    }

                    if (panel.WinMstTanka != null && panel.WinMstTanka.IsLoaded)
                    {
                        panel.WinMstTanka.Activate();
                        panel.WinMstTanka.Owner = this;
                        if (panel.WinMstTanka.Visibility != Visibility.Visible)
                        {
                            panel.WinMstTanka.Visibility = Visibility.Visible;
                        }
                        if (panel.WinMstTanka.WindowState == WindowState.Minimized)
                        {
                            panel.WinMstTanka.WindowState = WindowState.Normal;
                        }
                        return;
                    }
                    // Reached only when the window is not loaded yet; unlike the remark list, no
                    // key binding or handler is added first.
                    panel.WinMstTanka.Show();
                }
                finally
                {
                    panel.ShowingMstTanka = false;
                }
            }
        }

    }
}
