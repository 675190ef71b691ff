/*
 * Ribbon window for unlocking a login ID, whose setWindowText override takes its title and its one
 * button's label from the display resources.
 */
using IG_CLIENT_CUSTOM;
using System;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X000_010_LoginIdUnLock.xaml の相互作用ロジック
    /// </summary>
    public partial class X000_010_LoginIdUnLock : KXamRibbonWindow
    {
        public X000_010_LoginIdUnLock()
        {
            InitializeComponent();
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_X000_010;
            // The button field named cancal carries the unlock label, not a cancel label.
            this.cancal.Content = Resource.Display.BTN_UNLOCK;
        }

        private void cancal_Click(object sender, RoutedEventArgs e)
        {

        }

        private void delInfo_SelectionChanged(object sender, EventArgs e)
        {

        }
    }
}
