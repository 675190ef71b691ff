using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using BRATEFEN.Data;
using BRATEFEN.DataModel;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DataType;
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
        /// Saves the active panel's estimate first. The contractor export for the given category
        /// runs only when that save succeeds.
        /// </summary>
        private async void GyoushabetsuClick(E010_MitsumoriCommon.CHILD_KBN child_Kbn)
        {
            //見積データ保存処理
            E010_MitsumoriPanel panel = this.ActivePanel;
            // A failed save skips the export entirely.
            if(await panel.SaveMitsumoriDataAsync())
            {
                //協力業者一覧ダウンロード
                E010_010_DataExportGyoushabetsu export
                    = new E010_010_DataExportGyoushabetsu(this);
                export.Execute(child_Kbn);
            }
        }

        /// <summary>
        /// Opens the contractor master list once per panel, or restores and activates an existing
        /// one.
        /// </summary>
        private async void ShowMstKyouryokuGyousha()
        {
            E010_MitsumoriPanel panel = this.ActivePanel;
            long? ucw;
            ucw = panel.CurrentNode.Tree.UCHIWAKE_NO;

            // The flag blocks a repeat request while the awaits below are pending. Because it is
            // set before the first await, a double click is ignored.
            if (!panel.ShowingMstKyouryokuGyousha)
            {
                try
                {
                    panel.ShowingMstKyouryokuGyousha = true;
                    // If initialisation fails, an error dialog appears and the window is not
                    // shown. The flag is still cleared, so a later request can retry.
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

                    // A loaded window is reused. Rebuilding it would stack another Enter binding
                    // and handler on the spread.
                    if (panel.WinMstKyouryokuGyousha != null && panel.WinMstKyouryokuGyousha.IsLoaded)
                    {
                        panel.WinMstKyouryokuGyousha.Activate();
                        // Owner is reassigned when reusing, so the list stays attached to this
                        // window.
                        panel.WinMstKyouryokuGyousha.Owner = this;

                        // Both visibility and the minimised state are restored, because Activate
                        // does not unhide or restore a window.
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
                    // Return maps to a Z000_None command, and Enter handling is left to the
                    // PreviewKeyDown handler added below.
                    InputBinding enterKeyBinding
                        = new InputBinding(new Z000_None(), enterKeyGesture);
                    panel.WinMstKyouryokuGyousha.masterSpread.InputBindings.Add(enterKeyBinding);
                    panel.WinMstKyouryokuGyousha.masterSpread.PreviewKeyDown
                        += panel.WinMstKyouryokuGyousha.masterSpread_PreviewKeyDown_Enter;

                    panel.WinMstKyouryokuGyousha.Show();
                    // The list is loaded after the window is visible, and only on first opening.
                    await panel.RefreshKyouryokuGyoushaList();
                }
                finally
                {
                    // The flag is reset on every path, so it guards only the duration of this
                    // call, not the lifetime of the window.
                    panel.ShowingMstKyouryokuGyousha = false;
                }
            }
        }

        /// <summary>
        /// Opens the material master list with the same single-instance guard as the contractor
        /// list.
        /// </summary>
        private async void ZairyoButtonClick(object sender, RoutedEventArgs e)
        {
            //材料マスター画面を開く
            E010_MitsumoriPanel panel = this.ActivePanel;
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

                    // The existing window is restored and activated, with no second Enter binding
                    // added.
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

        /// <summary>
        /// Opens the remark master list with the same single-instance guard.
        /// </summary>
        private async void TekiyoButtonClick(object sender, RoutedEventArgs e)
        {
            //摘要マスタ一覧画面を開く
            E010_MitsumoriPanel panel = this.ActivePanel;
            if (!panel.ShowingMstTekiyo)
            {
                try
                {
                    //見積パネルの画面表示フラグをON
                    panel.ShowingMstTekiyo = true;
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

                    if (panel.WinMstTekiyo != null && panel.WinMstTekiyo.IsLoaded)
                    {
                        panel.WinMstTekiyo.Activate();
                        panel.WinMstTekiyo.Owner = this;

                        //インスタンスがあり、画面を開いている場合
                        if (panel.WinMstTekiyo.Visibility != Visibility.Visible)
                        {
                            panel.WinMstTekiyo.Visibility = Visibility.Visible;
                        }
                        if (panel.WinMstTekiyo.WindowState == WindowState.Minimized)
                        {
                            panel.WinMstTekiyo.WindowState = WindowState.Normal;
                        }
                        return;
                    }
                    //EnterKeyイベントハンドラを追加したInputBindingを作成
                    KeyGesture enterKeyGesture = new KeyGesture(Key.Return);
                    InputBinding enterKeyBinding
                        = new InputBinding(new Z000_None(), enterKeyGesture);
                    panel.WinMstTekiyo.masterSpread.InputBindings.Add(enterKeyBinding);
                    panel.WinMstTekiyo.masterSpread.PreviewKeyDown
                        += panel.WinMstTekiyo.masterSpread_PreviewKeyDown_Enter;

                    panel.WinMstTekiyo.Show();
                }
                finally
                {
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
                    panel.WinMstTanka.Show();
                }
                finally
                {
                    panel.ShowingMstTanka = false;
                }
            }
        }
        /// <summary>
        /// Saves first so the settings dialog works from the stored state. If the save fails,
        /// nothing opens.
        /// </summary>
        private async void BukenJohoButtonClick(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel panel = this.ActivePanel;
            if (await panel.SaveMitsumoriDataAsync())
            {
                //物件設定画面を開く
                C120_010_BukenSetei bukenSetei = new C120_010_BukenSetei(panel.BukenInfo);
                bukenSetei.Owner = this;
                bukenSetei.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // Only a true result counts as confirmed. False and null both take the cancel
                // path.
                if (bukenSetei.ShowDialog() == true)
                {
                    //物件情報が更新された場合はウィンドウの表示を更新
                    await panel.RefreshBukenSeteiAsync();
                }
                else
                {
                    // On cancel, the edit lock on the current breakdown is released, and only if
                    // this panel holds it.
                    if (panel.IsHaitaOn)
                    {
                        long? ucw;
                        ucw = panel.CurrentNode.Tree.UCHIWAKE_NO;
                        // Passing the breakdown number as both bounds limits the release to this
                        // one breakdown.
                        await panel.SetHaitaAsync(ucw, ucw, false);

                    }
                }

            }
        }

    }
}
