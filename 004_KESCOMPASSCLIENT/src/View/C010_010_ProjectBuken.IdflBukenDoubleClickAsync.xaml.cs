/*
 * Handles a double-click on the property grid: once the move check passes, it either brings the
 * window returned by getOpendSokatsuHyo to the front or opens a new selection dialog for the
 * selected row's BUKEN_NO.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;


/// <summary>
/// C010_010_ProjectBuken.xaml
/// </summary>
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// Event handlers must return void, so this wrapper only awaits the Task-returning method
        /// that does the work.
        /// </summary>
        private async void spread_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            await idflBuken_DoubleClickAsync(sender, e);
        }

        async private Task idflBuken_DoubleClickAsync(object sender, RoutedEventArgs e)
        {
            //物件移動可否チェック
            if (!await this.chkMovePjBkInf(true, true))
            {
                // A false result stops here, so no window is activated or opened.
                return;
            }
            //選択行情報を取得
            UdtIOProjectBukenInf_List selectInf = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
            // Null means no such window is open, which leads to the else branch that opens a new
            // selection dialog.
            Window dialog = this.getOpendSokatsuHyo() as Window;

            //ダイアログが表示済みの場合
            if (dialog != null)
            {
                dialog.Activate();

                // Activating leaves the window state unchanged, so a minimized window is restored
                // explicitly.
                if (dialog.WindowState == WindowState.Minimized)
                {
                    dialog.WindowState = WindowState.Normal;
                }
            }
            else
            {
                //総括表選択ダイアログを表示
                N010_010_SelectSokatsu searchSokatsu = new N010_010_SelectSokatsu(selectInf.BUKEN_NO);

                // Owner keeps the dialog tied to this window, and Show returns at once, so this
                // handler does not wait for the dialog to close.
                searchSokatsu.Owner = this;
                searchSokatsu.Show();
            }
        }
    }
}
