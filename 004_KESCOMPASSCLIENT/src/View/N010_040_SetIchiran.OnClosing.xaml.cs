/*
 * Decides whether the window may close when it holds unsaved edits, shown by updateFlg being true.
 * It asks whether to save, then cancels the close, lets it proceed, or saves first. Saving picks a
 * pair of spread-reading methods by the mode in viewModel.BukenInf, puts both results into view
 * model collections and awaits the matching write. After a successful write, updateFlg is cleared
 * and Close is queued, so this handler runs a second time and then lets the window close.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Settings = K_ESCOMPASS_CLIENT.Properties.Settings;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        #region "列挙型定義"

        private enum KOJI_ARARI_TYPE
        {

            /// <summary>
            /// 工事価格
            /// </summary>
            KOJIKAKAKU,

            /// <summary>
            /// 荒利
            /// </summary>
            ARARI

        }
         
        /// <summary>
        /// ループ区分
        /// </summary>
        private enum LOOP_TYPE
        {

            /// <summary>
            /// 列
            /// </summary>
            COLUMN,
            /// <summary>
            /// 行
            /// </summary>
            ROW,
            /// <summary>
            /// セル
            /// </summary>
            CELL
        }

        private enum MINUS_TYPE
        {
            /// <summary>
            /// 左から右
            /// </summary>
            LEFT_RIGHT,
            /// <summary>
            /// 右から左
            /// </summary>
            RIGHT_LEFT
        }
        #endregion

        private async void OnClosing(object sender, CancelEventArgs e)
        {
            // With no pending edits there is no prompt, and the close goes ahead as requested.
            if (this.updateFlg == true)
            {
                MessageBoxResult ret = MessageBox.Show(this, "データが更新されています。保存しますか？", "データ保存確認",
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                switch (ret)
                {
                    case MessageBoxResult.Cancel:
                        // Cancel keeps the window open, with the edits and updateFlg left as they
                        // were.
                        e.Cancel = true;
                        break;

                    case MessageBoxResult.Yes:

                        // A mode matching neither case falls to default, which neither saves nor
                        // cancels, so the window closes without a write even after Yes.
                        switch (this.viewModel.BukenInf.SOKATSU_MODE_KBN)
                        {
                            case SOKATSU_MODE_KBN_KYUKETSU:
                                {
                                    // Header and main spread data are each read once, and the same
                                    // lists go both to the view model and to writeHeiKg.
                                    var ShFormulas = saveHeaderSpread();
                                    var ShValues = saveMainSpread();

                                    this.viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>(ShFormulas);
                                    this.viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>(ShValues);

                                    // The window stays open until this write succeeds, then closes.
                                    // A failed write keeps it open with the edits.
                                    e.Cancel = true;
                                    if (!await writeHeiKg(ShFormulas, ShValues))
                                    {
                                        return;
                                    }
                                    // This must be cleared before Close is queued, or the second
                                    // pass through this handler would show the save prompt again.
                                    this.updateFlg = false;
                                    // Close is queued rather than called directly, so it runs
                                    // after the current Closing event has finished.
                                    this.Dispatcher.BeginInvoke(new Action(this.Close));

                                    break;
                                }
                            case SOKATSU_MODE_KBN_TOBETSU:
                                {
                                    // This mode uses the same sequence as the one above, but with
                                    // the Tou spreads, collections and writeTouKg.
                                    var ShFormulas = saveTouHeader();
                                    var ShValues = saveTouMainSpread();

                                    this.viewModel.SokatsuTouList = new ObservableCollection<UdtSokatsuTou>(ShFormulas);
                                    this.viewModel.SokatsuTouUchiKgList = new ObservableCollection<UdtSokatsuTouUchiKg>(ShValues);

                                    e.Cancel = true;
                                    if (!await writeTouKg(ShFormulas, ShValues))
                                    {
                                        return;
                                    }
                                    // This is cleared for the same reason as in the other mode, so
                                    // the queued Close is not stopped by another prompt.
                                    this.updateFlg = false;
                                    this.Dispatcher.BeginInvoke(new Action(this.Close));

                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        break;

                    // No lets the window close and drops the edits without writing them.
                    case MessageBoxResult.No:
                        //処理なし
                        break;

                    // Any result other than Yes, No or Cancel also keeps the window open.
                    default:
                        // エラー
                        e.Cancel = true;
                        break;

                }
            }
        }
    }
}
