/*
 * Handlers of the estimate-input window that open the KyouryokuGyousha and Zairyo master windows
 * held by the active panel, and that save estimate data before an export or the property-settings
 * dialog. Each handler reads this.ActivePanel once and works through that panel's state. Both
 * master-window handlers follow one pattern: a per-panel Showing flag blocks re-entry while an
 * initialization task is awaited, an already loaded window is brought back to the front, and only
 * a window not yet loaded gets its Enter-key binding and is shown.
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
        internal async void GyoushabetsuClick(E010_MitsumoriCommon.CHILD_KBN child_Kbn)
        {
            //見積データ保存処理
            E010_MitsumoriPanel panel = this.ActivePanel;
            // Export runs only when SaveMitsumoriDataAsync reports success, so a failed save
            // exports nothing; child_Kbn is passed unchanged to Execute.
            if (await panel.SaveMitsumoriDataAsync())
            {
                //協力業者一覧ダウンロード
                E010_010_DataExportGyoushabetsu export
                    = new E010_010_DataExportGyoushabetsu(this);
                export.Execute(child_Kbn);
            }
        }

        private async void ShowMstKyouryokuGyousha()
        {
            E010_MitsumoriPanel panel = this.ActivePanel;
            long? ucw;
            ucw = panel.CurrentNode.Tree.UCHIWAKE_NO;

            if (!panel.ShowingMstKyouryokuGyousha)
            {
                try
                {
                    // The flag is set before the first await, so a second invocation that arrives
                    // while initialization is pending finds it true and does nothing.
                    panel.ShowingMstKyouryokuGyousha = true;
                    // InitMstKyouryokuGyousha is awaited as a property, not called; a false result
                    // shows the load-error dialog and leaves the window unopened.
                    if (!await panel.InitMstKyouryokuGyousha)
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

                    // A loaded window is reused: it is activated, re-owned by this window, made
                    // visible and restored from minimized, then the method returns, so the key
                    // binding below is not added a second time.
                    if (panel.WinMstKyouryokuGyousha != null && panel.WinMstKyouryokuGyousha.IsLoaded)
                    {
                        panel.WinMstKyouryokuGyousha.Activate();
                        panel.WinMstKyouryokuGyousha.Owner = this;

                        if (panel.WinMstKyouryokuGyousha.Visibility != Visibility.Visible)
                        {
                            panel.WinMstKyouryokuGyousha.Visibility = Visibility.Visible;
                        }
                        if (panel.WinMstKyouryokuGyousha.WindowState == WindowState.Minimized)
                        {
                            panel.WinMstKyouryokuGyousha.WindowState = WindowState.Normal;
                        }
                        return;
                    }
                    //EnterKeyイベントハンドラを追加したInputBindingを作成
                    KeyGesture enterKeyGesture = new KeyGesture(Key.Return);
                    // Return is bound to a Z000_None command on masterSpread, and the window's own
                    // Enter handler is attached to PreviewKeyDown; both happen once per window
                    // instance.
                    InputBinding enterKeyBinding
                        = new InputBinding(new Z000_None(), enterKeyGesture);
                    panel.WinMstKyouryokuGyousha.masterSpread.InputBindings.Add(enterKeyBinding);
                    panel.WinMstKyouryokuGyousha.masterSpread.PreviewKeyDown
                        += panel.WinMstKyouryokuGyousha.masterSpread_PreviewKeyDown_Enter;

                    panel.WinMstKyouryokuGyousha.Show();
                    // The refresh runs after Show and is awaited inside the try, so the Showing
                    // flag stays set until the list has been refreshed.
                    await panel.RefreshKyouryokuGyoushaList();
                }
                finally
                {
                    // Cleared on every exit path, including the early returns and any exception,
                    // so a failure does not leave later invocations blocked.
                    panel.ShowingMstKyouryokuGyousha = false;
                }
            }
        }

        private async void ZairyoButtonClick(object sender, RoutedEventArgs e)
        {
            //材料マスター画面を開く
            E010_MitsumoriPanel panel = this.ActivePanel;
            // Same guard, reuse and Enter-binding sequence as ShowMstKyouryokuGyousha, using the
            // Zairyo members and with no list refresh after Show.
            if (!panel.ShowingMstZairyo)
            {
                try
                {
                    panel.ShowingMstZairyo = true;
                    if (!await panel.InitMstZairyo)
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

                    if (panel.WinMstZairyo != null && panel.WinMstZairyo.IsLoaded)
                    {
                        panel.WinMstZairyo.Activate();
                        panel.WinMstZairyo.Owner = this;

                        //インスタンスがあり、画面を開いている場合
                        if (panel.WinMstZairyo.Visibility != Visibility.Visible)
                        {
                            panel.WinMstZairyo.Visibility = Visibility.Visible;
                        }
                        if (panel.WinMstZairyo.WindowState == WindowState.Minimized)
                        {
                            panel.WinMstZairyo.WindowState = WindowState.Normal;
                        }
                        return;
                    }
                    //EnterKeyイベントハンドラを追加したInputBindingを作成
                    KeyGesture enterKeyGesture = new KeyGesture(Key.Return);
                    InputBinding enterKeyBinding
                        = new InputBinding(new Z000_None(), enterKeyGesture);
                    panel.WinMstZairyo.masterSpread.InputBindings.Add(enterKeyBinding);
                    panel.WinMstZairyo.masterSpread.PreviewKeyDown
                        += panel.WinMstZairyo.masterSpread_PreviewKeyDown_Enter;

                    panel.WinMstZairyo.Show();
                }
                finally
                {
                    panel.ShowingMstZairyo = false;
                }
            }
        }
        private async void BukenJohoButtonClick(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel panel = this.ActivePanel;
            // The property-settings dialog opens only after a successful save.
            if (await panel.SaveMitsumoriDataAsync())
            {
                //物件設定画面を開く
                C120_010_BukenSetei bukenSetei = new C120_010_BukenSetei(panel.BukenInfo);
                bukenSetei.Owner = this;
                bukenSetei.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // ShowDialog blocks until the modal dialog closes; true triggers
                // RefreshBukenSeteiAsync, while false or null takes the else branch.
                if (bukenSetei.ShowDialog() == true)
                {
                    //物件情報が更新された場合はウィンドウの表示を更新
                    await panel.RefreshBukenSeteiAsync();
                }
                else
                {
                    // When IsHaitaOn is set, SetHaitaAsync gets the current node's UCHIWAKE_NO as
                    // both of its first two arguments, plus false.
                    if (panel.IsHaitaOn)
                    {
                        long? ucw;
                        ucw = panel.CurrentNode.Tree.UCHIWAKE_NO;
                        await panel.SetHaitaAsync(ucw, ucw, false);

                    }
                }

            }
        }

    }
}
