/*
 * This part of the window declares a private struct holding a grid column's property path, name,
 * header, width and visibility, plus an async method that awaits firstShow for the given tab and
 * then clears sortON_Flg.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {

        #region 全域変数定義

        #endregion

        private struct typeSpreadInfo
        {
            public string PropertyPath { get; set; }

            public string Name { get; set; }

            public string HeaderName { get; set; }

            public double Width { get; set; }

            public bool IsVisible { get; set; }
        }

        /// <summary>
        /// Callers cannot await this method; sortON_Flg is cleared only after firstShow has
        /// finished for TabKbn.
        /// </summary>
        private async void execShowAndResetSort(int TabKbn)
        {
            await firstShow(TabKbn);
            sortON_Flg = false;
        }
    }
}
