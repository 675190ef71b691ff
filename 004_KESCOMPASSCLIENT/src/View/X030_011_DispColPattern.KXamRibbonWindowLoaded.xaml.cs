/*
 * Handles window load and pattern selection: loading wires tab and checkbox events, picks the
 * breakdown or detail mode from the panel's data kind and applies it, wires row-change events on
 * three breakdown spreads, then awaits initialization and closes the window if it fails. A pattern
 * change awaits the shared pattern-change routine.
 */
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
        /// 画面ロード時
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ListTab.SelectionChanged += ListTab_SelectionChanged;
            // Both setting spreads share one checked handler and one unchecked handler.
            uchiwakeSettingSpread.CheckBoxCellChecked += kSpread_CheckBoxCellChecked;
            meisaiSettingSpread.CheckBoxCellChecked += kSpread_CheckBoxCellChecked;
            uchiwakeSettingSpread.CheckBoxCellUnchecked += kSpread_CheckBoxCellUnchecked;
            meisaiSettingSpread.CheckBoxCellUnchecked += kSpread_CheckBoxCellUnchecked;

            // Zero selects UCHIWAKE; any other value, e.g. 1, selects MEISAI.
            if ((int)mitPanel.DataKbn == 0)
            {
                UchiMeiKbn = UCHI_MEI_KBN.UCHIWAKE;
            }
            else
            {
                UchiMeiKbn = UCHI_MEI_KBN.MEISAI;
            }
            // The mode is applied before init runs.
            ChangeUchiMeiSwitch(UchiMeiKbn);

            // Only the three uchiwake spreads get the row-collection handler.
            uchiwakeDispColumn_Spread.RowCollectionChanged += KSpreadGrid_Spread_RowCollectionChanged;
            uchiwakeCulcColumn_Spread.RowCollectionChanged += KSpreadGrid_Spread_RowCollectionChanged;
            uchiwakeDispName_Spread.RowCollectionChanged += KSpreadGrid_Spread_RowCollectionChanged;

            // A false result from init closes the window.
            if (!await init())
            {
                Close();
            }
        }

        /// <summary>
        /// パターン選択変更時
        /// </summary>
        private async void pattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            await ptnSelectionChanged();
        }
    }
}
