// Out of the build: another version of KXamRibbonWindow_Closing, written against another framework
// (KRMessageBox and a testModify that no file holds); the component connector (.ComponentConnector) hooks it to
// the window's Closing. The program's own MetroWindow_Closing_1 (.SaveProc: the save check through updateFlg and
// saveProc, then the lock release) is the Closing handler the window's XAML names.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Config;
using K_ESCOMPASS_CLIENT.Const;
using K_ESCOMPASS_CLIENT.IO;
using K_ESCOMPASS_CLIENT.Logic;
using K_ESCOMPASS_CLIENT.Menu;
using K_ESCOMPASS_CLIENT.Menu.MenuEvent;
using K_ESCOMPASS_CLIENT.ModelBinding;
using K_ESCOMPASS_CLIENT.Service;
using K_ESCOMPASS_COMMON_LIB.Ext;
using K_ESCOMPASS_COMMON_LIB.ModelBinding;
using K_ESCOMPASS_COMMON_LIB.Service;
using K_ESCOMPASS_COMMON_LIB.ModelBinding.Prod;
using BRATEFEN.Control;
using BRATEFEN.Control.Event;
using BRATEFEN.Control.ModelBinding;
using SYMETEC_CLIENT_CUSTOM.Resource;
using BRATEFEN.Service;
using SYMETEC_CLIENT_CUSTOM.Util;
using SYMETEC_CLIENT_USER.Config;

using System.Windows.Threading;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using static K_ESCOMPASS_CLIENT.IO.ReportUtil;
using K_ESCOMPASS_CLIENT.Resource;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_CUSTOM.ModelBinding;
using K_ESCOMPASS_CLIENT_CUSTOM;
using CODE_K;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        private async void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With closeFlg set, the window closes without checking for unsaved changes.
            if (closeFlg == true) return;
            //コードは未保存チェック

            //変更されているかどうか
            bool isDataModify = false;
            isDataModify = testModify();
            if (isDataModify == true)//変更されている場合
            {
                // Yes sets closeFlg but cancels this close, so the window stays open until closed
                // again; No closes the window and discards the changes; Cancel keeps the window
                // open.
                var messageResult = KRMessageBox.Show(Message.WC001d001, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Information);

                switch (messageResult)
                {
                    case MessageBoxResult.Yes:

                        closeFlg = true;

                        e.Cancel = true;

                        break;

                    case MessageBoxResult.No:

                        break;

                    case MessageBoxResult.Cancel:

                        e.Cancel = true;

                        break;

                }
            }
        }
    }
}
