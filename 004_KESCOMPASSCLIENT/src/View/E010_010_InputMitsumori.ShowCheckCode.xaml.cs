/*
 * Fetches rows through checkCodeMain and shows them in a modeless code-check window kept in
 * WinCheckCode, reusing a visible one; every path returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using IG_CLIENT_CUSTOM;
using K_BH_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// ｺｰﾄﾞﾁｪｯｸ画面の表示
        /// </summary>
        /// <returns></returns>
        private async Task<bool> ShowCheckCode()
        {
            // A visible window blocks a second one; a closed one fails IsVisible and is replaced.
            if (WinCheckCode != null && WinCheckCode.IsVisible)
            {
                return true;
            }

            IEnumerable<UdtIshikiDuplicateRow> rows = await checkCodeMain();
            // Null rows mean nothing is shown and WinCheckCode keeps its old value.
            if (rows == null)
            {
                return true;
            }

            WinCheckCode = new E012_030_CheckCode(rows);

            // The window gets the same ActivePanel whose BukenInfo fills its status line below.
            WinCheckCode.E012_030_CheckCodeList(this.ActivePanel);
            // Owner must be set before Show so CenterOwner can center it over this window.
            WinCheckCode.Owner = this;
            WinCheckCode.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            WinCheckCode.ShowInTaskbar = true;
            WinCheckCode.statusPath.Content = this.ActivePanel.BukenInfo.BUKEN_NM_1;
            // Show, not ShowDialog, returns at once while the window stays open.
            WinCheckCode.Show();
            return true;
        }
    }
}
