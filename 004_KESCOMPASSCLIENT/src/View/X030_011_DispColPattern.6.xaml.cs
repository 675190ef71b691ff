using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Net.Http;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern : KXamRibbonWindow
    {

        /// <summary>
        /// パターン選択変更時
        /// </summary>
        private async void pattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Being async void, any exception thrown by ptnSelectionChanged surfaces on the UI
            // dispatcher rather than to the caller.
            await ptnSelectionChanged();
        }
    }
}
