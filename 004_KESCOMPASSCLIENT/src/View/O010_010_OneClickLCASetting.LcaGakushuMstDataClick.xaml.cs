/*
 * Wires two ribbon click handlers to LcaGakushuMst data work: one forwards to
 * rbtn_LearningExcel_ClickAsync in this partial class, the other has an Excel output model import
 * master data.
 */
using IG_CLIENT_CUSTOM;
using System;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN;
using System.IO.Ports;
using K_ESCOMPASS_CLIENT.Model;
using System.Data.SqlClient;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// O010_010_OneClickLCASetting.xaml の相互作用ロジック
    /// </summary>
    public partial class O010_010_OneClickLCASetting : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 列挙タイプ
        #endregion

        #region 内部変数

        #endregion
        /// <summary>
        /// async void fits the WPF event signature, so the awaited task's errors reach the
        /// dispatcher, not the caller.
        /// </summary>
        private async void echoLcaGakushuMstData_Click(object sender, RoutedEventArgs e)
        {
            await rbtn_LearningExcel_ClickAsync(sender, e);
        }
        private async void importLcaGakushuMstData_Click(object sender, RoutedEventArgs e)
        {
            // A fresh instance per click keeps no state between imports.
            K_ESCOMPASS_CLIENT.Model.O010_LcaGakushuMstExcelOutput excelOutput = new K_ESCOMPASS_CLIENT.Model.O010_LcaGakushuMstExcelOutput();
            await excelOutput.ImportMasterData();
        }
        #region 内部メソッド

        #endregion
    }
}
