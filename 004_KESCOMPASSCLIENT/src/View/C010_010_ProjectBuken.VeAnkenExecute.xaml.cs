/*
 * Adds helpers to the project list window for finding an open summary report window, opening the
 * overview comparison Excel window and the VE search window, and sorting spread auto-filter lists.
 * The filter-sort pair works so that the Loaded handler clears null texts, asks retFilterList for
 * a padded sort, then refills the panel. veAnkenExecute turns a persisted setting on while the VE
 * search dialog is open and restores the old value afterwards in a finally block.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_CLIENT_CUSTOM;
using System.Data;
using Microsoft.Win32;
using GC_CLIENT_CUSTOM;
using System.Linq;
using System.Runtime.CompilerServices;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_CUSTOM;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件一覧
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        //**********************************************
        /// <summary>
        /// 開いている総括表用帳票のウィンドウを探す
        /// </summary>
        /// <returns></returns>
        private object getOpendSokatsuHyo()
        {
            // Scans the owned windows in collection order and returns the first one of the six
            // summary report types. If several are open, the earlier one in OwnedWindows wins; it
            // returns null when none is open.
            foreach (Window w in this.OwnedWindows)
            {
                if (w is N010_010_SelectSokatsu)
                {
                    return w;
                }
                if (w is N010_020_SetArarieki)
                {
                    return w;
                }
                if (w is N010_030_SetTandokuHeiretsu)
                {
                    return w;
                }
                if (w is N010_040_SetIchiran)
                {
                    return w;
                }
                if (w is N010_050_SetTobetsu)
                {
                    return w;
                }
                if (w is N010_060_SetTobetsuUchiwake)
                {
                    return w;
                }
            }
            return null;
        }
        /// <summary>
        /// 概要分析比較Excel出力(案件一覧)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printGaiyoBukkenCompare_Click(object sender, RoutedEventArgs e)
        {

            // ShowDialog blocks until the comparison window closes; setting Owner beforehand ties
            // it to this window.
            C150_010_GaiyoBunsekiHikaku window = new C150_010_GaiyoBunsekiHikaku(this.TopNode, false, null);
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// Spreadの列のフィルタリスト生成が完了時の処理(対象列がnullを取る場合､「空白」へ変更する)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ItemsPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler assumes the sender is an AutoFilterPanel; any other sender throws
            // InvalidCastException here.
            AutoFilterPanel panel = (AutoFilterPanel)sender;
            // Null項目に対して文字列を設定する
            foreach (AutoFilterItem item in panel.Items)
            {
                // Null texts become empty strings so the Length and PadLeft calls that follow
                // never hit null.
                if (item.DisplayText == null)
                    item.DisplayText = "";
            }
            // 文字長で最長の長さを取得
            int maxlen = panel.Items.Select(x => x.DisplayText.Length).DefaultIfEmpty(0).Max();

            // ToList materializes the sorted sequence before Clear, because OrderBy is lazy over
            // panel.Items and would yield nothing once the panel is emptied.
            var sorted = (await retFilterList(panel.Items)).ToList();
            panel.Items.Clear();
            foreach (var sortedItem in sorted) panel.Items.Add(sortedItem);
        }
        /// <summary>
        /// フィルター行の数値考慮のため（ソート処理時に文字列で比較してるため右寄せ!!!）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private async Task<IEnumerable<AutoFilterItem>> retFilterList(IEnumerable<AutoFilterItem> list)
        {
            // Null項目に対して文字列を設定する
            foreach (AutoFilterItem item in list.Where(i => i.DisplayText == null))
            {
                // Same null-to-empty step as the caller's, so this method also works when called
                // on its own.
                item.DisplayText = "";
            }
            // 文字長で最長の長さを取得
            int maxlen = list.Select(x => x.DisplayText.Length).DefaultIfEmpty(0).Max();
            // Only the sort key is padded, and the displayed text is unchanged. For "5", "12" and
            // "100", maxlen is 3, so the keys are "005", "012" and "100", which gives the order 5,
            // 12, 100 instead of the plain string order 100, 12, 5.
            return
                list.OrderBy(x => x.DisplayText.PadLeft(maxlen, '0')); // 左方向を'0'パディング。ソートはマイナスは無視する。PadLeft(右寄せ)
        }

        /// <summary>
        /// VE案件一覧連動出力処理
        /// </summary>
        public void veAnkenExecute()
        {
            //環境変数(海装機の場合はコードを仕様書上の値を出力)
            bool env_path = Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;

            // The finally block restores the setting even if the dialog throws.
            try
            {
                //海装値で出力の為にオンにしておく
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = true;
                // Save persists the forced true value, so it stays in effect while the dialog
                // below is open.
                Properties.Settings.Default.Save();

                // SelectedItem is null when no row is selected, and the cast then yields null, so
                // nothing is shown.
                UdtIOProjectBukenInf_List udtIOProjectBukenInf_List = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;

                //選択の場合は処理
                if (udtIOProjectBukenInf_List != null)
                {
                    //対象の案件が存在すれば処理
                    if (udtIOProjectBukenInf_List.BUKEN_NO.HasValue)
                    {
                        //Excel出力ウィンドウの表示
                        C140_VE_Search window = new C140_VE_Search(udtIOProjectBukenInf_List);
                        // The dialog is centred on this window, opened maximized and modal; the
                        // method returns only after it closes.
                        window.Owner = this;
                        window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        window.WindowState = WindowState.Maximized;
                        window.ShowDialog();

                    }
                }
            }
            finally
            {
                //環境変数を元に戻しておく
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = env_path;
                // Writes the value saved at entry back and persists it again, undoing the earlier
                // Save.
                Properties.Settings.Default.Save();
            }
        }


    }
}
